// This file was automatically generated. Any changes made to it may be overwritten if
// Selvorio.MetaStructure is regenerated from the corresponding metstructure files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    /// <summary>
    /// Record holding one signed power byte after the Type byte.
    /// </summary>
    public class BleScanResultAdvRssi : BleScanResult, System.IEquatable<BleScanResultAdvRssi>, IHasByteLength {
        private SByte power;
        public BleScanResultAdvRssi() {
            this.power = 0;
            // Replaces the BDAddress set by the base constructor, going to the base setter because
            // the override accepts only AdvRssi.
            base.Type = BleScanStructureType.AdvRssi;
        }

        public BleScanResultAdvRssi(
                    SByte power)
                : this() {
            this.Power = power;
        }
        
        public SByte Power {
            get {
                return this.power;
            }
            set {
                if (value == this.Power) { return; }
                this.power = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Power"));
            }
        }
        
        public override BleScanStructureType Type {
            get {
                return base.Type;
            }
            set {
                // A matching value is accepted but not stored, as the constructor set it.
                if (value != BleScanStructureType.AdvRssi) {
                    throw new  MetaStructureFrameworkOperationException("Classifier value cannot be changed from AdvRssi");
                }
            }
        }

        public virtual bool Equals(BleScanResultAdvRssi other) {
            if (other == null) { return false; }
            return base.Equals(other) && this.Power.Equals(other.Power);
        }
        
        public override bool Equals(BleScanResult other) {
            // Only this class and classes derived from it can compare equal. Any other record type
            // returns false.
            if (other != null && typeof(BleScanResultAdvRssi).IsAssignableFrom(other.GetType())) {
                return Equals((BleScanResultAdvRssi) other);
            } else {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // Written as one signed byte, in the same place UnpackClassifiedFields reads it.
            writer.Write(Power);
            writer.Write(unparsedBytes);
        }
        
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // A failure here is recorded under "Power", and the leftover step still runs.
                Power = reader.ReadSByte();
            } catch(Exception ex) {
                unpacker.HandleException(ex, "Power", reader.BaseStream);
            }
            // Keeps any bytes past the power byte up to the record's Length. A length byte of 4
            // gives Type, Power and 2 unparsed bytes, and Length works out to 2 + 1 + 1 = 4 again
            // when packed.
            unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
            return unpacker.Result;
        }
        
        public BleScanResultAdvRssi CloneSpecific() {
            BleScanResultAdvRssi clone = new BleScanResultAdvRssi();
            // Only Power is copied. Type comes from the constructor, and unparsedBytes start
            // empty.
            clone.Power = this.Power;
            return clone;
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

        /// <summary>
        /// Power always takes one byte, so with no leftovers Length is 2 and GetByteLength is 3.
        /// </summary>
        protected override int GetSpecificByteLength(){
            int length = 0;
            length += 1;
            return length;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Power", Power, builder, indent, FieldDisplayMode.Normal);
        }
    }

    internal class _BleScanResultAdvRssi_Descriptor : StructureDescriptor<BleScanResultAdvRssi> {
        public _BleScanResultAdvRssi_Descriptor()
                : base("BleScanResultAdvRssi", "Ble Scan Result Adv Rssi", "", null) {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new BleScanResultAdvRssi_PowerFieldDescriptor()};
        }
    }

    internal class BleScanResultAdvRssi_PowerFieldDescriptor : FieldDescriptor<SByte, BleScanResultAdvRssi> {
        public BleScanResultAdvRssi_PowerFieldDescriptor()
                : base("Power", "Power", "") {
        }
        public override SByte GetValue(BleScanResultAdvRssi parent) {
            return parent.Power;
        }
        
        public override void SetValue(BleScanResultAdvRssi parent, SByte value) {
            parent.Power = value;
        }
    }
}
