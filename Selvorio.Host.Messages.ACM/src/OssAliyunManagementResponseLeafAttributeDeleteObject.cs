/*
 * Models the DeleteObject response leaf, whose only payload is a one-byte return code written
 * after the base attribute's part. Pack, UnpackClassifiedFields and GetSpecificByteLength each
 * account for that one byte, so any added field has to appear in all three, and in CloneSpecific,
 * Equals and the descriptor list. The ReturnCode setter raises PropertyChanged only when the value
 * differs, and the Leaf override keeps the classifier at DeleteObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class OssAliyunManagementResponseLeafAttributeDeleteObject
    :OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeDeleteObject>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        public OssAliyunManagementResponseLeafAttributeDeleteObject()
        {
            this.returnCode = AcmReturnCode.Success;

            // Assigns base.Leaf directly, because the override's setter below validates without
            // storing anything.
            base.Leaf = OssAliyunManagementLeaf.DeleteObject;
        }

        public OssAliyunManagementResponseLeafAttributeDeleteObject(
            AcmReturnCode returnCode
        )
            :this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return this.returnCode; }
            set
            {
                // An unchanged value returns early with no event; the default Success passed
                // through the constructor overload therefore raises nothing.
                if (value == this.ReturnCode)
                    return;

                this.returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override OssAliyunManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // DeleteObject is accepted and ignored, and any other value throws, so the classifier
            // set at construction stays fixed.
            set
            {
                if (value != OssAliyunManagementLeaf.DeleteObject)
                    throw new MetaStructureFrameworkOperationException(
                        "Classifier value cannot be changed from DeleteObject"
                    );
            }
        }

        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeDeleteObject other)
        {
            if (other == null)
                return false;

            // Requires both equal base parts and equal return codes.
            return base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            // Returns false for null or for any leaf that is not this type or derived from it;
            // otherwise it defers to the typed overload.
            if (other != null && typeof(OssAliyunManagementResponseLeafAttributeDeleteObject).IsAssignableFrom(other.GetType()))
                return Equals((OssAliyunManagementResponseLeafAttributeDeleteObject)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Writes the return code as a single byte, the counterpart of the byte cast in
            // UnpackClassifiedFields.
            writer.Write((byte)this.ReturnCode);
        }

        /// <summary>
        /// Only ReturnCode is copied; the fresh instance's constructor already sets the
        /// DeleteObject classifier.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeDeleteObject CloneSpecific()
        {
            OssAliyunManagementResponseLeafAttributeDeleteObject clone =
                new OssAliyunManagementResponseLeafAttributeDeleteObject();

            clone.ReturnCode = this.ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for ReturnCode; the trailing 0 only terminates the sum.
            return sizeof(byte) + // ReturnCode
            0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Any exception from the read or cast goes to the unpacker with the field name and
            // stream, which then supplies the returned result.
            try { this.ReturnCode = (AcmReturnCode)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Registers this leaf with the meta-structure framework, listing ReturnCode as its one field.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeDeleteObject_Descriptor
    : StructureDescriptor<OssAliyunManagementResponseLeafAttributeDeleteObject>
    {
        public _OssAliyunManagementResponseLeafAttributeDeleteObject_Descriptor()
        : base(
            "OssAliyunManagementResponseLeafAttributeDeleteObject",
            "OSS Aliyun Management Response Leaf Attribute Delete Object",
            "",
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementResponseLeafAttributeDeleteObject_ReturnCodeFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Generic accessor for ReturnCode. SetValue uses the property, so the unchanged-value check
    /// and PropertyChanged still apply.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeDeleteObject_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeDeleteObject>
    {
        public OssAliyunManagementResponseLeafAttributeDeleteObject_ReturnCodeFieldDescriptor()
        : base(
            "ReturnCode",
            "Return Code"
            ,""
        )
        {
        }

        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeDeleteObject parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeDeleteObject parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
