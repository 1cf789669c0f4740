/*
 * Carries the return code of a response for the SendPacket leaf and serialises it. Pack writes the
 * base part followed by one return-code byte, and UnpackClassifiedFields reads that byte back in
 * the same place, so both methods must change together. Leaf is set to SendPacket in the
 * constructor and rejects any other value. A descriptor pair lets the metastructure framework get
 * and set ReturnCode by name.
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
    public class OssAliyunManagementResponseLeafAttributeSendPacket : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeSendPacket>, Utilities.IHasByteLength {
        /// <summary>
        /// Initialised to AcmReturnCode.Success by both constructors.
        /// </summary>
        private AcmReturnCode returnCode;
        public OssAliyunManagementResponseLeafAttributeSendPacket() {
            this.returnCode = AcmReturnCode.Success;
            // Goes to the base property directly because the override below stores nothing.
            base.Leaf = OssAliyunManagementLeaf.SendPacket;
        }

        /// <summary>
        /// Because the field starts at Success, the setter call raises a change event only for a
        /// different argument.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSendPacket(AcmReturnCode returnCode) {
            this.returnCode = AcmReturnCode.Success;
            base.Leaf = OssAliyunManagementLeaf.SendPacket;
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // No change event is raised when the value is unchanged.
                if (value == this.ReturnCode) {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// SendPacket is accepted and ignored; every other value throws
        /// MetaStructureFrameworkOperationException.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if ((value != OssAliyunManagementLeaf.SendPacket)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendPacket");
                }
            }
        }
        /// <summary>
        /// False for null; otherwise both the base comparison and the return code must agree.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeSendPacket other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Only an instance of this class or a subclass is compared field by field; other leaf
        /// responses compare unequal.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other) {
            if (((other != null) 
                        && typeof(OssAliyunManagementResponseLeafAttributeSendPacket).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((OssAliyunManagementResponseLeafAttributeSendPacket)(other)));
            }
            return false;
        }
        
        /// <summary>
        /// The return code is written as a single byte after the base part.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
        }
        /// <summary>
        /// Leaf comes from the default constructor, so ReturnCode is the only field to copy.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeSendPacket CloneSpecific() {
            OssAliyunManagementResponseLeafAttributeSendPacket clone = new OssAliyunManagementResponseLeafAttributeSendPacket();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        /// <summary>
        /// One byte, the return code that Pack writes.
        /// </summary>
        protected override int GetSpecificByteLength() {
            return 1;
        }
        /// <summary>
        /// Forwards to GetByteLength for interface callers.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.String);
        }
        /// <summary>
        /// Any exception from the read goes to the unpacker with the field name and stream, and the
        /// unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // The byte is cast to the enum with no range check.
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
    /// Gives the framework the structure's type and display names and its one field descriptor.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeSendPacket_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeSendPacket> {
        public _OssAliyunManagementResponseLeafAttributeSendPacket_Descriptor() : 
                base("OssAliyunManagementResponseLeafAttributeSendPacket", "OSS Aliyun Management Response Leaf Attribute Send Packet", "", null) {
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new OssAliyunManagementResponseLeafAttributeSendPacket_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Accessors route through the ReturnCode property and its change-event check.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeSendPacket_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeSendPacket> {
        public OssAliyunManagementResponseLeafAttributeSendPacket_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeSendPacket parent) {
            return parent.ReturnCode;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeSendPacket parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
