/*
 * Holds the EAP variant whose payload after the classifier byte is a single EapStatus byte, so a
 * packed record is always two bytes. The classifier is fixed to EapStatusIndication: the
 * constructor stores it through the base property, and the Leaf override rejects any other value.
 * Pack, UnpackClassifiedFields and GetSpecificByteLength each handle the one status byte. The
 * descriptor classes expose it to the framework as a settable field.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Utilities;

    public class WifiManagementIndicationLeafAttributeEapStatusIndication : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeEapStatusIndication>, IHasByteLength
    {
        private byte eapStatus;

        public WifiManagementIndicationLeafAttributeEapStatusIndication()
        {
            // Set on the field, so construction raises no PropertyChanged; base.Leaf bypasses this
            // class's Leaf override, which would store nothing.
            this.eapStatus = 0;
            base.Leaf = WifiManagementLeaf.EapStatusIndication;
        }

        public WifiManagementIndicationLeafAttributeEapStatusIndication(byte eapStatus)
            : this()
        {
            // Goes through the property, so passing 0 matches the current value and raises no
            // event.
            this.EapStatus = eapStatus;
        }

        public byte EapStatus
        {
            get { return this.eapStatus; }
            set
            {
                if (value == EapStatus)
                    return;
                this.eapStatus = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("EapStatus"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // Only the fixed classifier is accepted, and nothing is stored; StaticUnpack
                // assigns exactly this value, so its assignment passes.
                if (value != WifiManagementLeaf.EapStatusIndication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EapStatusIndication");
                }
            }
        }



        public virtual bool Equals(WifiManagementIndicationLeafAttributeEapStatusIndication other)
        {
            // base.Equals compares Leaf, which is the same fixed value for every instance of this
            // class, so in effect only EapStatus decides.
            return (object)other != null &&
                base.Equals(other) &&
                this.EapStatus.Equals(other.EapStatus);
        }

        public override bool Equals(WifiManagementIndicationLeafAttribute other)
        {
            // Any other variant is unequal, even one that holds the same classifier byte.
            if ((object)other != null && typeof(WifiManagementIndicationLeafAttributeEapStatusIndication).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementIndicationLeafAttributeEapStatusIndication)other);
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the classifier and then the status, e.g. status 5 packs as the classifier
            // byte followed by 05.
            base.Pack(writer);
            writer.Write(this.EapStatus);
        }

        public WifiManagementIndicationLeafAttributeEapStatusIndication CloneSpecific()
        {
            WifiManagementIndicationLeafAttributeEapStatusIndication newValue = new WifiManagementIndicationLeafAttributeEapStatusIndication();
            // The constructor already set Leaf, so only the status needs copying.
            newValue.EapStatus = this.EapStatus;
            return newValue;
        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32 count = 0;
            // One byte for EapStatus; adding the classifier, GetByteLength returns 2.
            count += 1;
            return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Eap Status", this.EapStatus, builder, indent, FieldDisplayMode.Normal);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            // A failed read leaves EapStatus unchanged and passes the exception to HandleException
            // under EapStatus.
            try { this.EapStatus = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "EapStatus", reader.BaseStream); }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

    }

    class _WifiManagementIndicationLeafAttributeEapStatusIndication_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeEapStatusIndication>
    {
        public _WifiManagementIndicationLeafAttributeEapStatusIndication_Descriptor()
            : base("WifiManagementIndicationLeafAttributeEapStatusIndication", "Wifi Management Indication Leaf Attribute Eap Status Indication", "", (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new WifiManagementIndicationLeafAttributeEapStatusIndication_EapStatusFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Unlike the list lengths of the other EAP variant, this field can be set through the
    /// framework, via the EapStatus property.
    /// </summary>
    class WifiManagementIndicationLeafAttributeEapStatusIndication_EapStatusFieldDescriptor : FieldDescriptor<byte, WifiManagementIndicationLeafAttributeEapStatusIndication>
    {
        public WifiManagementIndicationLeafAttributeEapStatusIndication_EapStatusFieldDescriptor()
            : base("EapStatus", "Eap Status", "")
        {
        }

        public override byte GetValue(WifiManagementIndicationLeafAttributeEapStatusIndication parent) { return parent.EapStatus; }
        public override void SetValue(WifiManagementIndicationLeafAttributeEapStatusIndication parent, byte value) { parent.EapStatus = value; }
    }
}
