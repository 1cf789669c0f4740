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
    /// Record with four fixed fields after the Type byte: a 16-bit UuidData, an 8-bit BatteryLevel,
    /// and 16-bit Major and Minor, seven bytes in all. The base class's GetEndianness reports
    /// big-endian for them.
    /// </summary>
    public class BleScanResultAdvServericeData : BleScanResult, System.IEquatable<BleScanResultAdvServericeData>, IHasByteLength {
        private UInt16 uuidData;
        private Byte batteryLevel;
        private UInt16 major;
        private UInt16 minor;
        public BleScanResultAdvServericeData() {
            this.uuidData = 0;
            this.batteryLevel = 0;
            this.major = 0;
            this.minor = 0;
            // Replaces the BDAddress set by the base constructor through the base setter, because
            // the override accepts only AdvServericeData.
            base.Type = BleScanStructureType.AdvServericeData;
        }

        public BleScanResultAdvServericeData(
                    UInt16 uuidData,
                    Byte batteryLevel,
                    UInt16 major,
                    UInt16 minor)
                : this() {
            // Set through the properties. A value equal to the current zero raises no
            // PropertyChanged.
            this.UuidData = uuidData;
            this.BatteryLevel = batteryLevel;
            this.Major = major;
            this.Minor = minor;
        }
        
        public UInt16 UuidData {
            get {
                return this.uuidData;
            }
            set {
                if (value == this.UuidData) { return; }
                this.uuidData = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UuidData"));
            }
        }
        
        public Byte BatteryLevel {
            get {
                return this.batteryLevel;
            }
            set {
                if (value == this.BatteryLevel) { return; }
                this.batteryLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BatteryLevel"));
            }
        }
        
        public UInt16 Major {
            get {
                return this.major;
            }
            set {
                if (value == this.Major) { return; }
                this.major = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Major"));
            }
        }
        
        public UInt16 Minor {
            get {
                return this.minor;
            }
            set {
                if (value == this.Minor) { return; }
                this.minor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Minor"));
            }
        }
        
        public override BleScanStructureType Type {
            get {
                return base.Type;
            }
            set {
                if (value != BleScanStructureType.AdvServericeData) {
                    // A matching value is accepted without being stored, since the constructor set
                    // it.
                    throw new  MetaStructureFrameworkOperationException("Classifier value cannot be changed from AdvServericeData");
                }
            }
        }

        public virtual bool Equals(BleScanResultAdvServericeData other) {
            if (other == null) { return false; }
            // Compares Type through the base and then all four fields. unparsedBytes are not
            // compared.
            return base.Equals(other) && this.UuidData.Equals(other.UuidData) && this.BatteryLevel.Equals(other.BatteryLevel) && this.Major.Equals(other.Major) && this.Minor.Equals(other.Minor);
        }
        
        public override bool Equals(BleScanResult other) {
            // Only this class and its derived types can match. Other record types always give
            // false.
            if (other != null && typeof(BleScanResultAdvServericeData).IsAssignableFrom(other.GetType())) {
                return Equals((BleScanResultAdvServericeData) other);
            } else {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // The order of these writes must match the reads in UnpackClassifiedFields and the
            // sizes in GetSpecificByteLength.
            writer.Write(UuidData);
            writer.Write(BatteryLevel);
            writer.Write(Major);
            writer.Write(Minor);
            writer.Write(unparsedBytes);
        }
        
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            // Each field has its own try, so a failed read is recorded under that field's name and
            // later fields are still attempted. For a Length of 4, UuidData and BatteryLevel use
            // up the narrowed stream, and any exception from reading Major and Minor is recorded
            // for each of them.
            try {
                UuidData = reader.ReadUInt16();
            } catch(Exception ex) {
                unpacker.HandleException(ex, "UuidData", reader.BaseStream);
            }
            try {
                BatteryLevel = reader.ReadByte();
            } catch(Exception ex) {
                unpacker.HandleException(ex, "BatteryLevel", reader.BaseStream);
            }
            try {
                Major = reader.ReadUInt16();
            } catch(Exception ex) {
                unpacker.HandleException(ex, "Major", reader.BaseStream);
            }
            try {
                Minor = reader.ReadUInt16();
            } catch(Exception ex) {
                unpacker.HandleException(ex, "Minor", reader.BaseStream);
            }
            // Bytes past the seven field bytes stay here. A Length of 10 leaves 10 - 1 - 7 = 2 of
            // them, and packing writes them back so Length stays 10.
            unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
            return unpacker.Result;
        }
        
        public BleScanResultAdvServericeData CloneSpecific() {
            // Copies the four fields. Type comes from the constructor, and unparsedBytes start
            // empty.
            BleScanResultAdvServericeData clone = new BleScanResultAdvServericeData();
            clone.UuidData = this.UuidData;
            clone.BatteryLevel = this.BatteryLevel;
            clone.Major = this.Major;
            clone.Minor = this.Minor;
            return clone;
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

        /// <summary>
        /// 2 + 1 + 2 + 2 = 7 bytes whatever the values, so with no leftovers Length is 8 and
        /// GetByteLength is 9.
        /// </summary>
        protected override int GetSpecificByteLength(){
            int length = 0;
            length += 2;
            length += 1;
            length += 2;
            length += 2;
            return length;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("UUID data", UuidData, builder, indent, FieldDisplayMode.Computer);
            PrintableBase.PrintField("Battery level", BatteryLevel, builder, indent, FieldDisplayMode.Computer);
            PrintableBase.PrintField("Major", Major, builder, indent, FieldDisplayMode.Computer);
            PrintableBase.PrintField("Minor", Minor, builder, indent, FieldDisplayMode.Computer);
        }
    }

    /// <summary>
    /// Framework metadata for this record, listing the four field descriptors in the order the
    /// fields appear on the wire.
    /// </summary>
    internal class _BleScanResultAdvServericeData_Descriptor : StructureDescriptor<BleScanResultAdvServericeData> {
        public _BleScanResultAdvServericeData_Descriptor()
                : base("BleScanResultAdvServericeData", "Ble Scan Result Adv Service Data", "", null) {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new BleScanResultAdvServericeData_UuidDataFieldDescriptor(),
                    new BleScanResultAdvServericeData_BatteryLevelFieldDescriptor(),
                    new BleScanResultAdvServericeData_MajorFieldDescriptor(),
                    new BleScanResultAdvServericeData_MinorFieldDescriptor()};
        }
    }
}
