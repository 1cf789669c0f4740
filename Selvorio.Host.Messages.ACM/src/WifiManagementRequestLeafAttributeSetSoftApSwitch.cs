/*
 * Models the soft-AP switch request attribute, whose single field is an AcmSoftApHidden enum value
 * sent as one byte after the base attribute. The constructor defaults it to Disable and fixes the
 * leaf classifier through the base setter, and the overridden Leaf setter throws on any other
 * leaf. Pack casts the enum to a byte and UnpackClassifiedFields casts the byte back, so the type
 * adds one byte beyond the base. A structure descriptor and one field descriptor expose Switch to
 * the metastructure framework.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using System.Runtime.Serialization;
using System.Diagnostics;
using Selvorio.Host.Messages.ACM;
using System.ComponentModel;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeSetSoftApSwitch : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetSoftApSwitch>, IHasByteLength
    {
        #region Fields

        /// <summary>
        /// Named with @ because switch is a C# keyword; the public property is Switch.
        /// </summary>
        private AcmSoftApHidden @switch;
        #endregion

        #region Constructors

        public WifiManagementRequestLeafAttributeSetSoftApSwitch()
        {
            // Disable is the starting value, so a default-built instance packs Disable's
            // underlying value as its one byte.
            @switch = AcmSoftApHidden.Disable;
            
            base.Leaf = WifiManagementLeaf.SetSoftApSwitch;
        }

        public WifiManagementRequestLeafAttributeSetSoftApSwitch(
            AcmSoftApHidden @switch
        ) : this()
        {
            this.Switch = @switch;
        }


    #endregion
        #region Properties

        public AcmSoftApHidden Switch
        {
            get
            {
                return @switch;
            }
            set
            {
                // Stores and notifies only on a real change; the descriptor's SetValue and the
                // unpacker both come through here.
                if (value != Switch)
                {
                    
                    @switch = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Switch"));
                }
            }
        }


        // override
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Nothing is stored: setting SetSoftApSwitch again is ignored, and any other leaf
            // throws MetaStructureFrameworkOperationException.
            set
            {
                if (value != WifiManagementLeaf.SetSoftApSwitch)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SetSoftApSwitch");
                }
            }
        }
        #endregion

        #region IEquatable Implementation

        /// <summary>
        /// Equal when the base comparison holds and both Switch values match; null gives false
        /// first.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeSetSoftApSwitch other)
        {
            return
                other != null &&
                base.Equals(other)
                 && Switch.Equals(other.Switch)
                ;
        }

        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            // Only this type or a subclass reaches the typed comparison; any other leaf attribute
            // returns false.
            return other != null && typeof(WifiManagementRequestLeafAttributeSetSoftApSwitch).IsAssignableFrom(other.GetType())
                ? Equals((WifiManagementRequestLeafAttributeSetSoftApSwitch)other)
                : false
                ;
        }
        #endregion

        #region ISerializable Implementation

        /// <summary>
        /// Writes the base part, then Switch cast to a byte, which is the one byte
        /// GetSpecificByteLength counts.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // pack base class
            base.Pack(writer);

            // pack fields
                            writer.Write((byte)Switch);
        
    }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Explicit implementation IHasByteLength.IGetByteLength().
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion


        #region ICloneable<MessageType<Leaf>> Members


        public WifiManagementRequestLeafAttributeSetSoftApSwitch CloneSpecific()
        {
            // Starts from a default instance, so the classifier is already set, and copies Switch
            // through its setter.
            WifiManagementRequestLeafAttributeSetSoftApSwitch clone = new WifiManagementRequestLeafAttributeSetSoftApSwitch();
            clone.Switch = Switch;
            return clone;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// One byte for the cast enum.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int returnValue = new int();
            returnValue += 1;

            return returnValue;
        }

        #endregion 

        #region Protected Methods


        #endregion
        #region Debug

        /// <summary>
        /// Format printable data for display.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

                PrintField("Switch", Switch, builder, indent, FieldDisplayMode.Normal);
    

        }

    #endregion
        #region Private Members

        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
                // The byte is cast straight to AcmSoftApHidden, and C# allows enum values with no
                // named member, so an unknown byte is stored as it is and not rejected here.
                try { Switch = (AcmSoftApHidden)reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "Switch", reader.BaseStream); }
    
                return unpacker.Result;
        }
        #endregion

        #region Overrides of ReflexiveCloneable

        /// <summary>
        /// Overrides method from MessageType 
        /// to eliminate boxing, cast, and allow
        /// covariance in the return value; 
        /// concrete sub-types override
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }


        #endregion
    }
}

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Supplies the structure's names to the framework; GetFields lists the single Switch field.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetSoftApSwitch_Descriptor :
     StructureDescriptor<WifiManagementRequestLeafAttributeSetSoftApSwitch>
    {
        public _WifiManagementRequestLeafAttributeSetSoftApSwitch_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetSoftApSwitch"
                 , "Wifi Management Request Leaf Attribute Set SoftAp Switch"
                 , ""
                 , null
                  )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                      new WifiManagementRequestLeafAttributeSetSoftApSwitch_SwitchFieldDescriptor()
    
            };
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Typed on the enum, so generic reads and writes see AcmSoftApHidden and not its byte;
    /// SetValue goes through the property setter.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetSoftApSwitch_SwitchFieldDescriptor : FieldDescriptor<AcmSoftApHidden, WifiManagementRequestLeafAttributeSetSoftApSwitch>
    {
        public WifiManagementRequestLeafAttributeSetSoftApSwitch_SwitchFieldDescriptor()
            : base("Switch"
                 , "Switch"
                 , ""
                  )
        {
        }

        public override AcmSoftApHidden GetValue(WifiManagementRequestLeafAttributeSetSoftApSwitch parent)
        {
            return parent.Switch;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetSoftApSwitch parent, AcmSoftApHidden value)
        {
            parent.Switch = value;
        }
    }
}
