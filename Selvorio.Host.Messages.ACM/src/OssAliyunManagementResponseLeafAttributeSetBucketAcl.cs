/*
 * Holds the return code of a response for the SetBucketAcl leaf and packs it to and unpacks it
 * from a binary stream. Pack writes the base part and then one return-code byte, and
 * UnpackClassifiedFields reads that byte in the same order. The Leaf classifier is fixed to
 * SetBucketAcl at construction and cannot be changed to another value. A descriptor pair exposes
 * ReturnCode by name to the metastructure framework.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using System;
    using Utilities;
    public class OssAliyunManagementResponseLeafAttributeSetBucketAcl : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeSetBucketAcl>, Utilities.IHasByteLength {
        /// <summary>
        /// Starts as AcmReturnCode.Success in both constructors.
        /// </summary>
        private AcmReturnCode returnCode;
        public OssAliyunManagementResponseLeafAttributeSetBucketAcl() {
            this.returnCode = AcmReturnCode.Success;
            // Assigned on the base directly because the Leaf override only validates.
            base.Leaf = OssAliyunManagementLeaf.SetBucketAcl;
        }

        /// <summary>
        /// The field holds Success before the setter runs, so a change event fires only if the
        /// argument differs.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSetBucketAcl(AcmReturnCode returnCode) {
            this.returnCode = AcmReturnCode.Success;
            base.Leaf = OssAliyunManagementLeaf.SetBucketAcl;
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // Re-assigning the held value returns early, so no event is raised.
                if (value == this.ReturnCode) {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// Only SetBucketAcl is accepted, and it has no effect; other values throw
        /// MetaStructureFrameworkOperationException.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if ((value != OssAliyunManagementLeaf.SetBucketAcl)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBucketAcl");
                }
            }
        }
        /// <summary>
        /// Null yields false; otherwise the base comparison and the return code must both be equal.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeSetBucketAcl other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Casts and compares only when the runtime type is this class or derives from it;
        /// otherwise returns false.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other) {
            if (((other != null) 
                        && typeof(OssAliyunManagementResponseLeafAttributeSetBucketAcl).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((OssAliyunManagementResponseLeafAttributeSetBucketAcl)(other)));
            }
            return false;
        }
        
        /// <summary>
        /// One return-code byte follows the base part.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
        }
        /// <summary>
        /// The default constructor supplies Leaf, so only ReturnCode is copied.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSetBucketAcl CloneSpecific() {
            OssAliyunManagementResponseLeafAttributeSetBucketAcl clone = new OssAliyunManagementResponseLeafAttributeSetBucketAcl();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        /// <summary>
        /// One byte, matching the single return-code byte written by Pack.
        /// </summary>
        protected override int GetSpecificByteLength() {
            return 1;
        }
        /// <summary>
        /// Interface callers get the same result as GetByteLength.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.String);
        }
        /// <summary>
        /// Read errors are handed to the unpacker with the field name and stream, and its Result is
        /// returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // The byte is cast to the enum as read, with no check against named members.
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            } catch (Exception ex) {
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Provides the type name, display name and one field descriptor to the framework.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeSetBucketAcl_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeSetBucketAcl> {
        public _OssAliyunManagementResponseLeafAttributeSetBucketAcl_Descriptor() : 
                base("OssAliyunManagementResponseLeafAttributeSetBucketAcl", "OSS Aliyun Management Response Leaf Attribute Set bucket ACL", "", null) {
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new OssAliyunManagementResponseLeafAttributeSetBucketAcl_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Get and set go through the ReturnCode property, so framework writes follow the same
    /// change-event rule as direct ones.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeSetBucketAcl_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeSetBucketAcl> {
        public OssAliyunManagementResponseLeafAttributeSetBucketAcl_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeSetBucketAcl parent) {
            return parent.ReturnCode;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeSetBucketAcl parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
