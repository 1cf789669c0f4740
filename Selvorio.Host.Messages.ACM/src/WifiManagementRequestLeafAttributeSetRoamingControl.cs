/*
 * Models the set-roaming-control request attribute as three one-byte values, RoamingTrigger
 * (signed), RoamingDelta and RoamingPerid, which are packed after the base attribute, read back in
 * the same order, compared, cloned and printed. The constructor sets the fixed leaf classifier
 * once, and the overridden Leaf setter refuses any other value, so the classifier stays as set. A
 * structure descriptor and one field descriptor per value expose the three properties to the
 * metastructure framework for generic reading and writing. Pack, UnpackClassifiedFields, the byte
 * count and the descriptor list all follow the same field order, which is the wire layout.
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
    /// <summary>
    /// Leaf attribute carrying roaming-control settings; its equality, cloning and serialization
    /// cover the three fields below plus whatever the base attribute compares and packs.
    /// </summary>
    public class WifiManagementRequestLeafAttributeSetRoamingControl : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetRoamingControl>, IHasByteLength
    {
        #region Fields

        /// <summary>
        /// Held as sbyte, so it is written and read as a signed byte covering -128 to 127, while
        /// the other two fields are unsigned, 0 to 255.
        /// </summary>
        private sbyte roamingTrigger;
        private byte roamingDelta;
        private byte roamingPerid;
        #endregion

        #region Constructors

        /// <summary>
        /// Starts every field at zero and sets the classifier through base.Leaf, which calls the
        /// base setter directly and so skips the guarding override below.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetRoamingControl()
        {
            roamingTrigger = 0;
            roamingDelta = 0;
            roamingPerid = 0;
            
            base.Leaf = WifiManagementLeaf.SetRoamingControl;
        }

        /// <summary>
        /// Runs the default constructor first so the classifier is set, then assigns through the
        /// properties; any nonzero argument therefore raises its change notification during
        /// construction.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetRoamingControl(
            sbyte roamingTrigger,
            byte roamingDelta,
            byte roamingPerid
        ) : this()
        {
            this.RoamingTrigger = roamingTrigger;
            this.RoamingDelta = roamingDelta;
            this.RoamingPerid = roamingPerid;
        }


    #endregion
        #region Properties

        public sbyte RoamingTrigger
        {
            get
            {
                return roamingTrigger;
            }
            set
            {
                // Only a real change stores the value and raises the notification, so assigning
                // the current value is silent.
                if (value != RoamingTrigger)
                {
                    
                    roamingTrigger = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RoamingTrigger"));
                }
            }
        }

        public byte RoamingDelta
        {
            get
            {
                return roamingDelta;
            }
            set
            {
                if (value != RoamingDelta)
                {
                    
                    roamingDelta = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RoamingDelta"));
                }
            }
        }

        public byte RoamingPerid
        {
            get
            {
                return roamingPerid;
            }
            set
            {
                if (value != RoamingPerid)
                {
                    
                    roamingPerid = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RoamingPerid"));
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
            // The setter never stores anything: assigning SetRoamingControl is accepted and
            // ignored, and any other leaf throws, so the classifier stays fixed for the life of
            // the object.
            set
            {
                if (value != WifiManagementLeaf.SetRoamingControl)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SetRoamingControl");
                }
            }
        }
        #endregion

        #region IEquatable Implementation

        /// <summary>
        /// Two instances are equal when the base comparison passes and all three values match; a
        /// null argument gives false before base.Equals is reached.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeSetRoamingControl other)
        {
            return
                other != null &&
                base.Equals(other)
                 && RoamingTrigger.Equals(other.RoamingTrigger)
                 && RoamingDelta.Equals(other.RoamingDelta)
                 && RoamingPerid.Equals(other.RoamingPerid)
                ;
        }

        /// <summary>
        /// Accepts any attribute, but only objects of this type or a subclass go on to the
        /// field-by-field comparison; other leaf types and null give false.
        /// </summary>
        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            return other != null && typeof(WifiManagementRequestLeafAttributeSetRoamingControl).IsAssignableFrom(other.GetType())
                ? Equals((WifiManagementRequestLeafAttributeSetRoamingControl)other)
                : false
                ;
        }
        #endregion

        #region ISerializable Implementation

        /// <summary>
        /// Writes the base part first, then RoamingTrigger, RoamingDelta and RoamingPerid as one
        /// byte each; UnpackClassifiedFields must read them back in this same order or every later
        /// field is misread.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // pack base class
            base.Pack(writer);

            // pack fields
                            writer.Write(RoamingTrigger);
                writer.Write(RoamingDelta);
                writer.Write(RoamingPerid);
        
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


        /// <summary>
        /// Builds a fresh instance through the default constructor, so the clone gets its
        /// classifier from there, then copies the three values through the property setters.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetRoamingControl CloneSpecific()
        {
            WifiManagementRequestLeafAttributeSetRoamingControl clone = new WifiManagementRequestLeafAttributeSetRoamingControl();
            clone.RoamingTrigger = RoamingTrigger;
            clone.RoamingDelta = RoamingDelta;
            clone.RoamingPerid = RoamingPerid;
            return clone;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Counts only this type's bytes, one per field: 1 + 1 + 1 = 3, matching the three
        /// single-byte writes in Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int returnValue = new int();
            returnValue += 1;
            returnValue += 1;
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
            // Base details print first, then the three fields in wire order.
            base.WriteDescription(builder, indent);

                PrintField("Roaming Trigger", RoamingTrigger, builder, indent, FieldDisplayMode.Normal);
    PrintField("Roaming Delta ", RoamingDelta, builder, indent, FieldDisplayMode.Normal);
    PrintField("Roaming Perid ", RoamingPerid, builder, indent, FieldDisplayMode.Normal);
    

        }

    #endregion
        #region Private Members

        /// <summary>
        /// Reads the three fields in the order Pack wrote them; a fresh Unpacker collects any read
        /// failure, and its Result is returned as the outcome.
        /// </summary>
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
                // Each read has its own try, so a failure is handed to the unpacker with the field
                // name and stream instead of being thrown from here.
                try { RoamingTrigger = reader.ReadSByte(); } catch (Exception x) { unpacker.HandleException(x, "RoamingTrigger", reader.BaseStream); }
    try { RoamingDelta = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "RoamingDelta", reader.BaseStream); }
    try { RoamingPerid = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "RoamingPerid", reader.BaseStream); }
    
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
    /// Describes this structure to the metastructure framework by type name, display name, an empty
    /// third argument and null, and lists its field descriptors.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetRoamingControl_Descriptor :
     StructureDescriptor<WifiManagementRequestLeafAttributeSetRoamingControl>
    {
        public _WifiManagementRequestLeafAttributeSetRoamingControl_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetRoamingControl"
                 , "Wifi Management Request Leaf Attribute Set Roaming Control"
                 , ""
                 , null
                  )
        {
        }

        /// <summary>
        /// Returns a new array on each call, listing the fields in the same order they are packed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                      new WifiManagementRequestLeafAttributeSetRoamingControl_RoamingTriggerFieldDescriptor()
    , new WifiManagementRequestLeafAttributeSetRoamingControl_RoamingDeltaFieldDescriptor()
    , new WifiManagementRequestLeafAttributeSetRoamingControl_RoamingPeridFieldDescriptor()
    
            };
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Bridges the RoamingTrigger property for generic access; the RoamingDelta and RoamingPerid
    /// descriptors below follow the same pattern for their byte fields.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetRoamingControl_RoamingTriggerFieldDescriptor : FieldDescriptor<sbyte, WifiManagementRequestLeafAttributeSetRoamingControl>
    {
        public WifiManagementRequestLeafAttributeSetRoamingControl_RoamingTriggerFieldDescriptor()
            : base("RoamingTrigger"
                 , "Roaming Trigger"
                 , ""
                  )
        {
        }

        public override sbyte GetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent)
        {
            return parent.RoamingTrigger;
        }

        /// <summary>
        /// Assigns through the property, so framework writes get the same change check and
        /// notification as direct code.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent, sbyte value)
        {
            parent.RoamingTrigger = value;
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    internal class WifiManagementRequestLeafAttributeSetRoamingControl_RoamingDeltaFieldDescriptor : FieldDescriptor<byte, WifiManagementRequestLeafAttributeSetRoamingControl>
    {
        public WifiManagementRequestLeafAttributeSetRoamingControl_RoamingDeltaFieldDescriptor()
            : base("RoamingDelta"
                 , "Roaming Delta "
                 , ""
                  )
        {
        }

        public override byte GetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent)
        {
            return parent.RoamingDelta;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent, byte value)
        {
            parent.RoamingDelta = value;
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    internal class WifiManagementRequestLeafAttributeSetRoamingControl_RoamingPeridFieldDescriptor : FieldDescriptor<byte, WifiManagementRequestLeafAttributeSetRoamingControl>
    {
        public WifiManagementRequestLeafAttributeSetRoamingControl_RoamingPeridFieldDescriptor()
            : base("RoamingPerid"
                 , "Roaming Perid "
                 , ""
                  )
        {
        }

        public override byte GetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent)
        {
            return parent.RoamingPerid;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetRoamingControl parent, byte value)
        {
            parent.RoamingPerid = value;
        }
    }
}
