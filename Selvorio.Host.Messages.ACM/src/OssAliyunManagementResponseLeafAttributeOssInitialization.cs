/*
 * Holds the one return-code field of a response for the OssInitialization leaf and moves it
 * between an object and a byte stream. Pack writes the base part and then a single return-code
 * byte; UnpackClassifiedFields reads that byte in the same position. Leaf is fixed to
 * OssInitialization when the object is built. The descriptor classes below give the framework
 * named access to ReturnCode.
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
    public class OssAliyunManagementResponseLeafAttributeOssInitialization : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeOssInitialization>, Utilities.IHasByteLength {
        /// <summary>
        /// Both constructors start this at AcmReturnCode.Success.
        /// </summary>
        private AcmReturnCode returnCode;
        public OssAliyunManagementResponseLeafAttributeOssInitialization() {
            this.returnCode = AcmReturnCode.Success;
            // Written to the base property directly, since the Leaf override below only validates
            // and never stores.
            base.Leaf = OssAliyunManagementLeaf.OssInitialization;
        }

        /// <summary>
        /// Defaults are set before the argument goes through the setter, so passing Success raises
        /// no change event.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeOssInitialization(AcmReturnCode returnCode) {
            this.returnCode = AcmReturnCode.Success;
            base.Leaf = OssAliyunManagementLeaf.OssInitialization;
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // Assigning the value already held returns early without an event.
                if (value == this.ReturnCode) {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// Any value other than OssInitialization throws MetaStructureFrameworkOperationException;
        /// OssInitialization itself is accepted and nothing changes.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if ((value != OssAliyunManagementLeaf.OssInitialization)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from OssInitialization");
                }
            }
        }
        /// <summary>
        /// Returns false for null, otherwise requires both the base comparison and an equal return
        /// code.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeOssInitialization other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Only objects of this type or a subclass reach the typed comparison; anything else,
        /// including null, is unequal.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other) {
            if (((other != null) 
                        && typeof(OssAliyunManagementResponseLeafAttributeOssInitialization).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((OssAliyunManagementResponseLeafAttributeOssInitialization)(other)));
            }
            return false;
        }
        
        /// <summary>
        /// After the base part, the return code goes out as one byte.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
        }
        /// <summary>
        /// The default constructor already sets Leaf, leaving only ReturnCode to copy.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeOssInitialization CloneSpecific() {
            OssAliyunManagementResponseLeafAttributeOssInitialization clone = new OssAliyunManagementResponseLeafAttributeOssInitialization();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        /// <summary>
        /// One byte: the return code written by Pack.
        /// </summary>
        protected override int GetSpecificByteLength() {
            return 1;
        }
        /// <summary>
        /// Interface callers get the same value as GetByteLength.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.String);
        }
        /// <summary>
        /// An exception while reading is passed to the unpacker along with the field name and
        /// stream, and the unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // The byte is cast to the enum unchecked, so a value that has no named member is
                // kept as read.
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
    /// Registers the type name and display name, and lists the single field descriptor.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeOssInitialization_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeOssInitialization> {
        public _OssAliyunManagementResponseLeafAttributeOssInitialization_Descriptor() : 
                base("OssAliyunManagementResponseLeafAttributeOssInitialization", "OSS Aliyun Management Response Leaf Attribute OSS initialization", "", null) {
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new OssAliyunManagementResponseLeafAttributeOssInitialization_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Both accessors use the ReturnCode property, so framework writes raise the same change event
    /// as direct ones.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeOssInitialization_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeOssInitialization> {
        public OssAliyunManagementResponseLeafAttributeOssInitialization_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeOssInitialization parent) {
            return parent.ReturnCode;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeOssInitialization parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
