/*
 * Holds the single return-code field of a response for the OssDeInitialization leaf and converts
 * it to bytes and back. Pack writes the base part followed by one return-code byte, and
 * UnpackClassifiedFields reads that byte back, so the two must stay in step. The Leaf classifier
 * is set once in the constructor and cannot be changed to another value. A descriptor pair exposes
 * ReturnCode to the metastructure framework.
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
    public class OssAliyunManagementResponseLeafAttributeOssDeInitialization : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeOssDeInitialization>, Utilities.IHasByteLength {
        /// <summary>
        /// Starts as AcmReturnCode.Success in both constructors.
        /// </summary>
        private AcmReturnCode returnCode;
        public OssAliyunManagementResponseLeafAttributeOssDeInitialization() {
            this.returnCode = AcmReturnCode.Success;
            // Set on the base directly because the overriding setter below stores nothing.
            base.Leaf = OssAliyunManagementLeaf.OssDeInitialization;
        }

        /// <summary>
        /// The field is set to Success first, then the argument goes through the setter. A change
        /// event therefore fires only when the argument is not Success.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeOssDeInitialization(AcmReturnCode returnCode) {
            this.returnCode = AcmReturnCode.Success;
            base.Leaf = OssAliyunManagementLeaf.OssDeInitialization;
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // An equal value returns before the field is touched, so repeated assignment
                // raises no event.
                if (value == this.ReturnCode) {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// Setting OssDeInitialization is accepted and has no effect; any other value throws
        /// MetaStructureFrameworkOperationException.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if ((value != OssAliyunManagementLeaf.OssDeInitialization)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from OssDeInitialization");
                }
            }
        }
        /// <summary>
        /// Null gives false; otherwise the base comparison and the return code must both match.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeOssDeInitialization other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Forwards to the typed overload only when the runtime type is this class or a subclass,
        /// so a response for a different leaf compares unequal.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other) {
            if (((other != null) 
                        && typeof(OssAliyunManagementResponseLeafAttributeOssDeInitialization).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((OssAliyunManagementResponseLeafAttributeOssDeInitialization)(other)));
            }
            return false;
        }
        
        /// <summary>
        /// One byte follows the base part: the return code cast to byte, as UnpackClassifiedFields
        /// expects.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
        }
        /// <summary>
        /// The default constructor already sets Leaf, so only ReturnCode needs copying.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeOssDeInitialization CloneSpecific() {
            OssAliyunManagementResponseLeafAttributeOssDeInitialization clone = new OssAliyunManagementResponseLeafAttributeOssDeInitialization();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        /// <summary>
        /// One byte, the return code that Pack writes after the base part.
        /// </summary>
        protected override int GetSpecificByteLength() {
            return 1;
        }
        /// <summary>
        /// Forwards to GetByteLength for callers holding the interface.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.String);
        }
        /// <summary>
        /// A read failure is handed to the unpacker with the field name and stream, and the
        /// unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // The byte is cast to the enum without a range check, so an unnamed value is
                // stored unchanged.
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
    /// Names the structure for the framework and lists its one field descriptor.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeOssDeInitialization_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeOssDeInitialization> {
        public _OssAliyunManagementResponseLeafAttributeOssDeInitialization_Descriptor() : 
                base("OssAliyunManagementResponseLeafAttributeOssDeInitialization", "OSS Aliyun Management Response Leaf Attribute OSS De-initialization", "", null) {
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new OssAliyunManagementResponseLeafAttributeOssDeInitialization_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Reads and writes through the ReturnCode property, so framework writes raise the same change
    /// event as direct ones.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeOssDeInitialization_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeOssDeInitialization> {
        public OssAliyunManagementResponseLeafAttributeOssDeInitialization_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeOssDeInitialization parent) {
            return parent.ReturnCode;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeOssDeInitialization parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
