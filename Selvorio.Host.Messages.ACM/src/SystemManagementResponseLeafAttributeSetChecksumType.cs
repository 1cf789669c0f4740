/*
 * Models the response to the SetChecksumType system-management leaf, which carries only an
 * AcmReturnCode after the base fields. The return code defaults to Success, is packed as one byte
 * and is read back by casting a byte to the enum, so GetSpecificByteLength reports 1. Leaf is set
 * once in the constructor through base.Leaf, and the overriding setter throws for any other value.
 * Equality, cloning and description each combine the base behaviour with the single return code,
 * and the descriptor classes expose that field to the framework.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System;
    using Utilities;
    using System.Text;
    
    public class SystemManagementResponseLeafAttributeSetChecksumType : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetChecksumType>, IHasByteLength {
        private AcmReturnCode returnCode;

        public SystemManagementResponseLeafAttributeSetChecksumType() {
            this.returnCode = AcmReturnCode.Success;
            // This goes to base.Leaf because the overriding setter stores nothing; it only throws
            // on a mismatch.
            base.Leaf = SystemManagementLeaf.SetChecksumType;
        }
        
        public SystemManagementResponseLeafAttributeSetChecksumType(AcmReturnCode returnCode) : 
                this() {
            // Since the default is Success, passing Success raises no PropertyChanged, and any
            // other code raises it once.
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // An unchanged value returns early, so no notification is raised.
                if ((value == this.ReturnCode)) {
                    return;
                }
                this.returnCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        public override SystemManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                // Reassigning SetChecksumType is allowed and has no effect.
                if ((value != SystemManagementLeaf.SetChecksumType)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetChecksumType");
                }
            }
        }
        
        public virtual bool Equals(SystemManagementResponseLeafAttributeSetChecksumType other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        public override bool Equals(SystemManagementResponseLeafAttribute other) {
            // A subclass instance passes this check and gets the typed comparison, while other
            // attribute types and null compare unequal.
            if (((other != null) 
                        && typeof(SystemManagementResponseLeafAttributeSetChecksumType).IsAssignableFrom(other.GetType()))) {
                return Equals(((SystemManagementResponseLeafAttributeSetChecksumType)(other)));
            }
            return false;
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // The enum is narrowed to a single byte, which is why the specific length is 1.
            writer.Write(((byte)(ReturnCode)));
        }
        
        public SystemManagementResponseLeafAttributeSetChecksumType CloneSpecific() {
            SystemManagementResponseLeafAttributeSetChecksumType clone = new SystemManagementResponseLeafAttributeSetChecksumType();
            // Only ReturnCode is copied; Leaf comes from the new instance's constructor.
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        
        protected override int GetSpecificByteLength() {
            int baseLength = 0;
            // The 1 is the byte written for ReturnCode in Pack; the two must change together.
            baseLength = (baseLength + 1);
            return baseLength;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                // A C# enum cast does not check the value, so a byte that names no AcmReturnCode
                // member is still stored as is.
                ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch(Exception exc) {
                // A failed read is recorded under "ReturnCode" instead of being thrown, and the
                // unpacker's result is returned either way.
                unpacker.HandleException(exc, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    
    internal class _SystemManagementResponseLeafAttributeSetChecksumType_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeSetChecksumType> {
        public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
            System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor> fieldDescriptors = new System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor>();
            fieldDescriptors.Add(new SystemManagementResponseLeafAttributeSetChecksumType_ReturnCodeFieldDescriptor());
            return fieldDescriptors;
        }
        
        public _SystemManagementResponseLeafAttributeSetChecksumType_Descriptor() : 
                base("SystemManagementResponseLeafAttributeSetChecksumType", "System Management Response Leaf Attribute Set Checksum Type", "", null) {
        }
    }
    
    internal class SystemManagementResponseLeafAttributeSetChecksumType_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode , SystemManagementResponseLeafAttributeSetChecksumType> {
        public SystemManagementResponseLeafAttributeSetChecksumType_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        
        public override AcmReturnCode GetValue(SystemManagementResponseLeafAttributeSetChecksumType parent) {
            return parent.ReturnCode;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeSetChecksumType parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
