/*
 * Models the response to the GetUartBaudRate system-management leaf: a fixed leaf classifier plus
 * one unsigned 32-bit baud rate. Pack writes the base fields and then the rate,
 * GetSpecificByteLength reports the 4 bytes this class adds, and UnpackClassifiedFields reads the
 * rate back, handing any read failure to the framework's unpacker instead of letting it propagate.
 * The constructor pins Leaf through base.Leaf, and the override rejects any other value. The two
 * descriptor classes that follow expose the single field for generic inspection.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System;
    using Utilities;
    using System.Text;
    
    public class SystemManagementResponseLeafAttributeGetUartBaudRate : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetUartBaudRate>, IHasByteLength {
        private uint uartBaudRate;

        public SystemManagementResponseLeafAttributeGetUartBaudRate() {
            this.uartBaudRate = 0;
            // The base setter is called directly here, because the overriding Leaf setter below
            // only validates and never stores anything.
            base.Leaf = SystemManagementLeaf.GetUartBaudRate;
        }
        
        public SystemManagementResponseLeafAttributeGetUartBaudRate(uint uartBaudRate) : 
                this() {
            // The parameterless constructor runs first, so the rate starts at 0. Passing 0 raises
            // no PropertyChanged, while any other value raises it once.
            this.UartBaudRate = uartBaudRate;
        }
        
        public uint UartBaudRate {
            get {
                return this.uartBaudRate;
            }
            set {
                // Assigning the current value is a no-op, so listeners are only told of real
                // changes.
                if ((value == this.UartBaudRate)) {
                    return;
                }
                this.uartBaudRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UartBaudRate"));
            }
        }
        
        public override SystemManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                // The same leaf value is silently accepted and changes nothing; any other value
                // throws.
                if ((value != SystemManagementLeaf.GetUartBaudRate)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetUartBaudRate");
                }
            }
        }
        
        public virtual bool Equals(SystemManagementResponseLeafAttributeGetUartBaudRate other) {
            if ((other == null)) {
                return false;
            }
            return (base.Equals(other) && this.UartBaudRate.Equals(other.UartBaudRate));
        }
        
        public override bool Equals(SystemManagementResponseLeafAttribute other) {
            // IsAssignableFrom lets subclasses of this type take the typed comparison; any other
            // attribute type, or null, returns false.
            if (((other != null) 
                        && typeof(SystemManagementResponseLeafAttributeGetUartBaudRate).IsAssignableFrom(other.GetType()))) {
                return Equals(((SystemManagementResponseLeafAttributeGetUartBaudRate)(other)));
            }
            return false;
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // The uint goes out as 4 bytes, in whatever byte order the writer uses, after the base
            // fields.
            writer.Write(UartBaudRate);
        }
        
        public SystemManagementResponseLeafAttributeGetUartBaudRate CloneSpecific() {
            SystemManagementResponseLeafAttributeGetUartBaudRate clone = new SystemManagementResponseLeafAttributeGetUartBaudRate();
            clone.UartBaudRate = this.UartBaudRate;
            return clone;
        }
        
        protected override int GetSpecificByteLength() {
            int baseLength = 0;
            // The 4 matches the single uint written in Pack; adding a field to Pack means adding
            // its size here.
            baseLength = (baseLength + 4);
            return baseLength;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Uart Baud Rate", UartBaudRate, builder, indent);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                UartBaudRate = reader.ReadUInt32();
            }
            catch(Exception exc) {
                // The exception is recorded against "UartBaudRate" with the stream, and the method
                // still returns normally with the unpacker's result.
                unpacker.HandleException(exc, "UartBaudRate", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    
    internal class _SystemManagementResponseLeafAttributeGetUartBaudRate_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetUartBaudRate> {
        public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
            System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor> fieldDescriptors = new System.Collections.Generic.List<Selvorio.MetaStructure.Framework.IFieldDescriptor>();
            fieldDescriptors.Add(new SystemManagementResponseLeafAttributeGetUartBaudRate_UartBaudRateFieldDescriptor());
            return fieldDescriptors;
        }
        
        public _SystemManagementResponseLeafAttributeGetUartBaudRate_Descriptor() : 
                base("SystemManagementResponseLeafAttributeGetUartBaudRate", "System Management Response Leaf Attribute Get Uart Baud Rate", "", null) {
        }
    }
    
    internal class SystemManagementResponseLeafAttributeGetUartBaudRate_UartBaudRateFieldDescriptor : FieldDescriptor<uint , SystemManagementResponseLeafAttributeGetUartBaudRate> {
        public SystemManagementResponseLeafAttributeGetUartBaudRate_UartBaudRateFieldDescriptor() : 
                base("UartBaudRate", "Uart Baud Rate", "") {
        }
        
        public override uint GetValue(SystemManagementResponseLeafAttributeGetUartBaudRate parent) {
            return parent.UartBaudRate;
        }
        
        public override void SetValue(SystemManagementResponseLeafAttributeGetUartBaudRate parent, uint value) {
            parent.UartBaudRate = value;
        }
    }
}
