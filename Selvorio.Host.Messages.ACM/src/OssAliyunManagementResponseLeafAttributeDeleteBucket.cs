/*
 * Models the DeleteBucket response leaf, whose only payload is a one-byte return code written
 * after the base attribute's part. Pack, UnpackClassifiedFields and GetSpecificByteLength each
 * cover that single byte. Adding a field means updating all three, along with CloneSpecific,
 * Equals and the descriptor list. The ReturnCode setter raises PropertyChanged only on a real
 * change, and the Leaf override keeps the classifier at DeleteBucket.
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
    public class OssAliyunManagementResponseLeafAttributeDeleteBucket
    :OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeDeleteBucket>, IHasByteLength
    {
        private AcmReturnCode returnCode;

        public OssAliyunManagementResponseLeafAttributeDeleteBucket()
        {
            this.returnCode = AcmReturnCode.Success;

            // Sets the classifier through base.Leaf, because the override's setter only validates
            // and never stores.
            base.Leaf = OssAliyunManagementLeaf.DeleteBucket;
        }

        public OssAliyunManagementResponseLeafAttributeDeleteBucket(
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
                // Skips the event for an unchanged value, so the constructor overload passing
                // Success, the default, raises none.
                if (value == this.ReturnCode)
                    return;

                this.returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override OssAliyunManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Accepts DeleteBucket silently and throws for any other value; nothing is stored
            // either way.
            set
            {
                if (value != OssAliyunManagementLeaf.DeleteBucket)
                    throw new MetaStructureFrameworkOperationException(
                        "Classifier value cannot be changed from DeleteBucket"
                    );
            }
        }

        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeDeleteBucket other)
        {
            if (other == null)
                return false;

            // Equal only when the base parts match and the return codes match.
            return base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            // Null, or a leaf that is neither this type nor a subclass of it, compares unequal.
            if (other != null && typeof(OssAliyunManagementResponseLeafAttributeDeleteBucket).IsAssignableFrom(other.GetType()))
                return Equals((OssAliyunManagementResponseLeafAttributeDeleteBucket)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The enum is narrowed to one byte on the wire, and UnpackClassifiedFields casts that
            // byte back.
            writer.Write((byte)this.ReturnCode);
        }

        /// <summary>
        /// Leaf is not copied, because the new instance's constructor already sets DeleteBucket.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeDeleteBucket CloneSpecific()
        {
            OssAliyunManagementResponseLeafAttributeDeleteBucket clone =
                new OssAliyunManagementResponseLeafAttributeDeleteBucket();

            clone.ReturnCode = this.ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for ReturnCode; the trailing 0 only closes the sum.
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

            // A failed read is handed to the unpacker along with the field name and the stream,
            // and the unpacker's result is returned.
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
    /// Exposes the single ReturnCode field to the meta-structure framework under this class's name
    /// and display name.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeDeleteBucket_Descriptor
    : StructureDescriptor<OssAliyunManagementResponseLeafAttributeDeleteBucket>
    {
        public _OssAliyunManagementResponseLeafAttributeDeleteBucket_Descriptor()
        : base(
            "OssAliyunManagementResponseLeafAttributeDeleteBucket",
            "OSS Aliyun Management Response Leaf Attribute Delete bucket",
            "",
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementResponseLeafAttributeDeleteBucket_ReturnCodeFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Generic get and set for ReturnCode. SetValue goes through the property, so its change check
    /// and event apply.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeDeleteBucket_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeDeleteBucket>
    {
        public OssAliyunManagementResponseLeafAttributeDeleteBucket_ReturnCodeFieldDescriptor()
        : base(
            "ReturnCode",
            "Return Code"
            ,""
        )
        {
        }

        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeDeleteBucket parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeDeleteBucket parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
