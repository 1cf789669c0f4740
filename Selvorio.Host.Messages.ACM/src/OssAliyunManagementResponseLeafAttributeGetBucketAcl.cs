/*
 * Models the GetBucketAcl response leaf: a one-byte return code followed by a one-byte
 * access-control value, both written after the base attribute's part. Pack and
 * UnpackClassifiedFields handle the two bytes in the same order, and GetSpecificByteLength counts
 * them, so 2 bytes are added to the base length. Both properties raise PropertyChanged only when
 * the value changes, and the Leaf override pins the classifier to GetBucketAcl. The descriptor
 * classes give the framework named get and set access to each field.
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
    public class OssAliyunManagementResponseLeafAttributeGetBucketAcl
    :OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeGetBucketAcl>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        private OssAccessControlList accessControl;

        public OssAliyunManagementResponseLeafAttributeGetBucketAcl()
        {
            this.returnCode = AcmReturnCode.Success;
            // Defaults to Acl_Private, so a freshly built instance reports that access level until
            // it is set or unpacked.
            this.accessControl = OssAccessControlList.Acl_Private;

            // Written to base.Leaf because the override's setter only validates.
            base.Leaf = OssAliyunManagementLeaf.GetBucketAcl;
        }

        public OssAliyunManagementResponseLeafAttributeGetBucketAcl(
            AcmReturnCode returnCode,
            OssAccessControlList accessControl
        )
            :this()
        {
            this.ReturnCode = returnCode;
            // Set after ReturnCode. Passing the default Acl_Private raises no event, since the
            // setter ignores unchanged values.
            this.AccessControl = accessControl;
        }

        public AcmReturnCode ReturnCode
        {
            get { return this.returnCode; }
            set
            {
                // Returns early for an unchanged value, so neither the field nor listeners are
                // touched.
                if (value == this.ReturnCode)
                    return;

                this.returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public OssAccessControlList AccessControl
        {
            get { return this.accessControl; }
            set
            {
                // The same change check as ReturnCode: an event is raised only when the access
                // level actually differs.
                if (value == this.AccessControl)
                    return;

                this.accessControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccessControl"));
            }
        }

        public override OssAliyunManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // GetBucketAcl is accepted without storing anything, and every other value throws, so
            // the constructor's classifier cannot be replaced here.
            set
            {
                if (value != OssAliyunManagementLeaf.GetBucketAcl)
                    throw new MetaStructureFrameworkOperationException(
                        "Classifier value cannot be changed from GetBucketAcl"
                    );
            }
        }

        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeGetBucketAcl other)
        {
            if (other == null)
                return false;

            // Equal when the base parts, the return codes and the access-control values all match.
            return base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode) &&
                this.AccessControl.Equals(other.AccessControl);
        }

        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            // Null or an unrelated leaf type yields false; this type or a subclass is compared
            // field by field through the typed overload.
            if (other != null && typeof(OssAliyunManagementResponseLeafAttributeGetBucketAcl).IsAssignableFrom(other.GetType()))
                return Equals((OssAliyunManagementResponseLeafAttributeGetBucketAcl)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Both enums are narrowed to single bytes, return code first, and
            // UnpackClassifiedFields reads them back in that order.
            writer.Write((byte)this.ReturnCode);
            writer.Write((byte)this.AccessControl);
        }

        /// <summary>
        /// Copies both fields into a new instance; Leaf needs no copy because the constructor
        /// already sets GetBucketAcl.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeGetBucketAcl CloneSpecific()
        {
            OssAliyunManagementResponseLeafAttributeGetBucketAcl clone =
                new OssAliyunManagementResponseLeafAttributeGetBucketAcl();

            clone.ReturnCode = this.ReturnCode;
            clone.AccessControl = this.AccessControl;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // 1 + 1 = 2 bytes for the two enum fields; the trailing 0 only closes the sum.
            return sizeof(byte) + // ReturnCode
                sizeof(byte) + // AccessControl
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
            PrintableBase.PrintField("Access control", this.AccessControl, builder, indent, FieldDisplayMode.Normal);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Each field has its own try block, so a failed ReturnCode read is reported to the
            // unpacker under its name before AccessControl is attempted.
            try { this.ReturnCode = (AcmReturnCode)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }
            // The byte is cast to OssAccessControlList with no range check, so whatever value from
            // 0 to 255 is read is stored as it is.
            try { this.AccessControl = (OssAccessControlList)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "AccessControl", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the class with the meta-structure framework under its type name and display name,
    /// with an empty description.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeGetBucketAcl_Descriptor
    : StructureDescriptor<OssAliyunManagementResponseLeafAttributeGetBucketAcl>
    {
        public _OssAliyunManagementResponseLeafAttributeGetBucketAcl_Descriptor()
        : base(
            "OssAliyunManagementResponseLeafAttributeGetBucketAcl",
            "OSS Aliyun Management Response Leaf Attribute Get bucket ACL",
            "",
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field descriptors follow the wire order: ReturnCode, then AccessControl.
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementResponseLeafAttributeGetBucketAcl_ReturnCodeFieldDescriptor(),
                new OssAliyunManagementResponseLeafAttributeGetBucketAcl_AccessControlFieldDescriptor()
            };
        }
    }

    internal class OssAliyunManagementResponseLeafAttributeGetBucketAcl_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeGetBucketAcl>
    {
        public OssAliyunManagementResponseLeafAttributeGetBucketAcl_ReturnCodeFieldDescriptor()
        : base(
            "ReturnCode",
            "Return Code"
            ,""
        )
        {
        }

        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeGetBucketAcl parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetBucketAcl parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Generic accessor for AccessControl. SetValue goes through the property, so an unchanged
    /// value raises no event.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeGetBucketAcl_AccessControlFieldDescriptor
    : FieldDescriptor<OssAccessControlList, OssAliyunManagementResponseLeafAttributeGetBucketAcl>
    {
        public OssAliyunManagementResponseLeafAttributeGetBucketAcl_AccessControlFieldDescriptor()
        : base(
            "AccessControl",
            "Access control"
            ,""
        )
        {
        }

        public override OssAccessControlList GetValue(OssAliyunManagementResponseLeafAttributeGetBucketAcl parent)
        {
            return parent.AccessControl;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetBucketAcl parent, OssAccessControlList value)
        {
            parent.AccessControl = value;
        }
    }
}
