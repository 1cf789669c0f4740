/*
 * Represents the reply body for the GetSoftApSwitch leaf: a return code and an AcmSoftApHidden
 * value, each packed as one byte after the base content. The default constructor sets Success and
 * Disable and fixes the classifier, and the overridden Leaf setter refuses any other leaf
 * afterwards. Pack, GetSpecificByteLength and UnpackClassifiedFields share one layout, with the
 * return code first and the switch second. The descriptor classes list the two fields in that same
 * order for the metadata framework. Both properties raise PropertyChanged only when their value
 * actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    #region WifiManagementResponseLeafAttributeGetSoftApSwitch

    public class WifiManagementResponseLeafAttributeGetSoftApSwitch : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetSoftApSwitch>, IHasByteLength
    {
        // Constructors
        public WifiManagementResponseLeafAttributeGetSoftApSwitch()
        {
            // The fields are set directly here, so construction raises no PropertyChanged events.
            returnCode = AcmReturnCode.Success;
            softApSwitch = AcmSoftApHidden.Disable;
            // Uses base.Leaf because the overriding setter below only validates and never stores
            // the value.
            base.Leaf = WifiManagementLeaf.GetSoftApSwitch;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the setters. An argument equal
        /// to its default (Success or Disable) raises no event.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetSoftApSwitch(AcmReturnCode returnCode, AcmSoftApHidden softApSwitch) : this()
        {
            ReturnCode = returnCode;
            SoftApSwitch = softApSwitch;
        }

        // Properties
        public AcmReturnCode ReturnCode 
        { 
            get { return returnCode; }
            set
            {
                // Compares enum values, so assigning the current value returns early with no
                // event.
                if (value == ReturnCode) return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public AcmSoftApHidden SoftApSwitch 
        { 
            get { return softApSwitch; }
            set
            {
                // Same rule as ReturnCode: an unchanged value is ignored, and only a real change
                // notifies listeners under the name "SoftApSwitch".
                if (value == SoftApSwitch) return;
                softApSwitch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoftApSwitch"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Setting the current leaf again is accepted and ignored, while any other value
                // throws.
                if( value != WifiManagementLeaf.GetSoftApSwitch)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSoftApSwitch");
                }
            }
        }

        // Operations

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetSoftApSwitch.</summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetSoftApSwitch other)
        {
            if ((object)other == null) return false;
            // Base content must match first, then both enum fields are compared by value.
            if (!base.Equals(other)) return false;
            if (!ReturnCode.Equals(other.ReturnCode)) return false;
            if (!SoftApSwitch.Equals(other.SoftApSwitch)) return false;
            return true;
        }

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetSoftApSwitch.</summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Null, or a leaf attribute whose runtime type is neither this class nor derived from
            // it, compares unequal.
            if ((object)other != null && typeof(WifiManagementResponseLeafAttributeGetSoftApSwitch).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementResponseLeafAttributeGetSoftApSwitch)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base content comes first, and UnpackClassifiedFields reads the two bytes back in the
            // same order.
            base.Pack(writer);
            // Each enum is narrowed to one byte, which matches the 2 bytes counted in
            // GetSpecificByteLength.
            writer.Write((byte)ReturnCode);
            writer.Write((byte)SoftApSwitch);
        }
            
        /// <summary>Clone a WifiManagementResponseLeafAttributeGetSoftApSwitch.</summary>
        public WifiManagementResponseLeafAttributeGetSoftApSwitch CloneSpecific()
        {
            WifiManagementResponseLeafAttributeGetSoftApSwitch value = new WifiManagementResponseLeafAttributeGetSoftApSwitch();

            // Assigned through the setters, so the clone raises events for any value that differs
            // from the defaults.
            value.ReturnCode = ReturnCode;
            value.SoftApSwitch = SoftApSwitch;
            return value;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The body is always 2 bytes, one per enum, whatever their values.
            length += 2; // ReturnCode, SoftApSwitch
            return length;
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }


        /// <summary>Pretty print a WifiManagementResponseLeafAttributeGetSoftApSwitch.</summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", (object)ReturnCode, builder, indent, FieldDisplayMode.Value);
            PrintField("SoftAp Switch", (object)SoftApSwitch, builder, indent, FieldDisplayMode.Value);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // The byte is cast to the enum without a range check, so a byte that matches no named
            // member is stored as that number. A read failure is recorded under "ReturnCode" and
            // leaves the property as it was.
            try { ReturnCode = (AcmReturnCode)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "ReturnCode", reader.BaseStream); }
            // This is read in its own try block, so a failure on ReturnCode does not skip this
            // attempt. Each error is recorded under its own field name.
            try { SoftApSwitch = (AcmSoftApHidden)reader.ReadByte();  }
            catch (Exception ex) { unpacker.HandleException(ex, "SoftApSwitch", reader.BaseStream); }

            // Carries any errors recorded for either field.
            return unpacker.Result;
        }

        // Operation overriden from PackableBase
        public override object Clone() { return this.CloneSpecific(); }

        // Fields

        private AcmReturnCode returnCode;
        private AcmSoftApHidden softApSwitch;
    }

    #region Structure Metadata

    internal class _WifiManagementResponseLeafAttributeGetSoftApSwitch_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetSoftApSwitch>
    {
        public _WifiManagementResponseLeafAttributeGetSoftApSwitch_Descriptor()
            : base("WifiManagementResponseLeafAttributeGetSoftApSwitch", "Wifi Management Response Leaf Attribute Get SoftAp Switch", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches the wire layout: ReturnCode, then SoftApSwitch.
            return new IFieldDescriptor[]
            {
                new WifiManagementResponseLeafAttributeGetSoftApSwitch_ReturnCodeFieldDescriptor(),
                new WifiManagementResponseLeafAttributeGetSoftApSwitch_SoftApSwitchFieldDescriptor(),
            };
        }
    }

    internal class WifiManagementResponseLeafAttributeGetSoftApSwitch_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeGetSoftApSwitch>
    {
        public WifiManagementResponseLeafAttributeGetSoftApSwitch_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeGetSoftApSwitch parent) { return parent.ReturnCode; }
        /// <summary>
        /// Goes through the property setter, so a real change raises PropertyChanged.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetSoftApSwitch parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }
    
    internal class WifiManagementResponseLeafAttributeGetSoftApSwitch_SoftApSwitchFieldDescriptor : FieldDescriptor<AcmSoftApHidden, WifiManagementResponseLeafAttributeGetSoftApSwitch>
    {
        public WifiManagementResponseLeafAttributeGetSoftApSwitch_SoftApSwitchFieldDescriptor() : base("SoftApSwitch", "SoftAp Switch", "") { }
        public override AcmSoftApHidden GetValue(WifiManagementResponseLeafAttributeGetSoftApSwitch parent) { return parent.SoftApSwitch; }
        /// <summary>
        /// Same routing as the ReturnCode descriptor, so setting the current value raises no event.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetSoftApSwitch parent, AcmSoftApHidden value) { parent.SoftApSwitch = value; }
    }
    #endregion

    #endregion
}
