/*
 * Models the response to the SetFlowControl system-management leaf, which adds one AcmReturnCode
 * to the base fields. Pack writes that code as a single byte after the base fields, and
 * UnpackClassifiedFields casts one byte read back into the enum, so the specific byte length is 1.
 * The constructor fixes Leaf to SetFlowControl through base.Leaf, and the Leaf override throws if
 * a caller tries any other value. Equals, CloneSpecific and WriteDescription add the return code
 * on top of the base behaviour, and the descriptor classes publish it to the framework.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System;
    using Utilities;
    using System.Text;
    
    public class SystemManagementResponseLeafAttributeSetFlowControl : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetFlowControl>, IHasByteLength {
        private AcmReturnCode returnCode;

        public SystemManagementResponseLeafAttributeSetFlowControl() {
            this.returnCode = AcmReturnCode.Success;
            // The override of Leaf never assigns, so the classifier has to be written through the
            // base setter here.
            base.Leaf = SystemManagementLeaf.SetFlowControl;
        }
        
        public SystemManagementResponseLeafAttributeSetFlowControl(AcmReturnCode returnCode) : 
                this() {
            // The return code already holds Success after this(), so Success causes no
            // PropertyChanged and any other value causes one.
            this.ReturnCode = returnCode;
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // Setting the same code again returns before any notification is raised.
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
                // The matching value passes without effect; a different leaf value raises
                // MetaStructureFrameworkOperationException.
                if ((value != SystemManagementLeaf.SetFlowControl)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetFlowControl");
                }
            }
        }
        
        public virtual bool Equals(SystemManagementResponseLeafAttributeSetFlowControl other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        public override bool Equals(SystemManagementResponseLeafAttribute other) {
            // Only objects of this type or a subclass reach the typed Equals; everything else,
            // null included, is unequal.
            if (((other != null) 
                        && typeof(SystemManagementResponseLeafAttributeSetFlowControl).IsAssignableFrom(other.GetType()))) {
                return Equals(((SystemManagementResponseLeafAttributeSetFlowControl)(other)));
            }
            return false;
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // Written as one byte after the base fields, matching the 1 returned by
            // GetSpecificByteLength.
            writer.Write(((byte)(ReturnCode)));
        }
        
        public SystemManagementResponseLeafAttributeSetFlowControl CloneSpecific() {
            SystemManagementResponseLeafAttributeSetFlowControl clone = new SystemManagementResponseLeafAttributeSetFlowControl();
            // The clone copies ReturnCode only; its Leaf is set by the constructor.
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        
        protected override int GetSpecificByteLength() {
            int baseLength = 0;
            // The single byte for ReturnCode; Pack and this count must stay aligned.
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
                // The byte is cast without validation, so an undefined code value is kept
                // unchanged.
                ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch(Exception exc) {
                // Read errors are passed to the unpacker under "ReturnCode" and are not rethrown.
                unpacker.HandleException(exc, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    
    internal class _SystemManagementResponseLeafAttributeSetFlowControl_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeSetFlowControl> {
        public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
            System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor> fieldDescriptors = new System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor>();
            // One descriptor is listed, matching the single field this response carries.
            fieldDescriptors.Add(new SystemManagementResponseLeafAttributeSetFlowControl_ReturnCodeFieldDescriptor());
            return fieldDescriptors;
        }
        
        public _SystemManagementResponseLeafAttributeSetFlowControl_Descriptor() : 
                base("SystemManagementResponseLeafAttributeSetFlowControl", "System Management Response Leaf Attribute Set Flow Control", "", null) {
        }
    }
    
    internal class SystemManagementResponseLeafAttributeSetFlowControl_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode , SystemManagementResponseLeafAttributeSetFlowControl> {
        public SystemManagementResponseLeafAttributeSetFlowControl_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        
        public override AcmReturnCode GetValue(SystemManagementResponseLeafAttributeSetFlowControl parent) {
            return parent.ReturnCode;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeSetFlowControl parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
}
