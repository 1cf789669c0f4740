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
    /// Record whose only field is the short name, which takes every byte after the Type byte up to
    /// the record's Length.
    /// </summary>
    public class BleScanResultAdvNameForShort : BleScanResult, System.IEquatable<BleScanResultAdvNameForShort>, IHasByteLength {
        private IList<byte> shortname;
        public BleScanResultAdvNameForShort() {
            this.shortname = new BoundedList<byte>();
            // Overwrites the BDAddress set by the base constructor, calling the base setter
            // directly because the override below rejects any other value.
            base.Type = BleScanStructureType.AdvNameForShort;
        }

        public BleScanResultAdvNameForShort(
                    IEnumerable<byte> shortname)
                : this() {
            // Fills the new empty list that the parameterless constructor made.
            this.Shortname.AddRange(shortname);
        }

        public BleScanResultAdvNameForShort(
            params byte[] shortname) : this() {
                this.Shortname.AddRange(shortname);
        }
        
        public IList<byte> Shortname {
            get {
                return this.shortname;
            }
            set {
                // Setting the current instance again raises no event. A null list is refused, and
                // any other list is kept by reference, not copied.
                if (object.ReferenceEquals(value, this.Shortname)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.shortname = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Shortname"));
            }
        }
        
        public override BleScanStructureType Type {
            get {
                return base.Type;
            }
            set {
                // An equal value passes silently without storing anything, as the constructor set
                // it already.
                if (value != BleScanStructureType.AdvNameForShort) {
                    throw new  MetaStructureFrameworkOperationException("Classifier value cannot be changed from AdvNameForShort");
                }
            }
        }

        public virtual bool Equals(BleScanResultAdvNameForShort other) {
            if (other == null) { return false; }
            return base.Equals(other) && this.Shortname.SequenceEqual(other.Shortname);
        }
        
        public override bool Equals(BleScanResult other) {
            // Only BleScanResultAdvNameForShort and its derived types can be equal to this record.
            // Every other record type gives false.
            if (other != null && typeof(BleScanResultAdvNameForShort).IsAssignableFrom(other.GetType())) {
                return Equals((BleScanResultAdvNameForShort) other);
            } else {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // The name has no length prefix of its own. Its end is known only from the record's
            // Length byte.
            for(int i=0; i<Shortname.Count; i++) {
                writer.Write(Shortname[i]);
            }
            writer.Write(unparsedBytes);
        }
        
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // Emptied before reading so a reused instance does not keep the earlier name.
                Shortname.Clear();
                // Consumes the narrowed stream to its end. For example, a Length of 3 gives the
                // Type byte and a 2-byte short name, and nothing is left for unparsedBytes.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    byte item = reader.ReadByte();
                    Shortname.Add(item);
                }
            } catch(Exception ex) {
                unpacker.HandleException(ex, "Shortname", reader.BaseStream);
            }
            // After a failed read this keeps the remaining bytes for Pack. After a full read it is
            // empty.
            unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
            return unpacker.Result;
        }
        
        public BleScanResultAdvNameForShort CloneSpecific() {
            BleScanResultAdvNameForShort clone = new BleScanResultAdvNameForShort();
            // Copies the name list through Clone. The clone gets Type from its constructor and
            // starts with no unparsedBytes.
            clone.Shortname = this.Shortname.Clone<byte>();
            return clone;
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

        /// <summary>
        /// The name's byte count. A 2-byte name gives a Length of 3 and a GetByteLength of 4.
        /// </summary>
        protected override int GetSpecificByteLength(){
            int length = 0;
            length += Shortname.Count;
            return length;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("ShortName", Shortname, builder, indent, FieldDisplayMode.Heximal);
        }
    }

    internal class _BleScanResultAdvNameForShort_Descriptor : StructureDescriptor<BleScanResultAdvNameForShort> {
        public _BleScanResultAdvNameForShort_Descriptor()
                : base("BleScanResultAdvNameForShort", "Ble Scan Result Adv Name For Short", "", null) {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new BleScanResultAdvNameForShort_ShortnameFieldDescriptor()};
        }
    }

    internal class BleScanResultAdvNameForShort_ShortnameFieldDescriptor : FieldDescriptor<IList<byte>, BleScanResultAdvNameForShort> {
        public BleScanResultAdvNameForShort_ShortnameFieldDescriptor()
                : base("Shortname", "ShortName", "") {
        }
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Heximal;
            }
        }
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(null, null, null, null);
        }
        
        public override IList<byte> GetValue(BleScanResultAdvNameForShort parent) {
            return parent.Shortname;
        }
        
        public override void SetValue(BleScanResultAdvNameForShort parent, IList<byte> value) {
            parent.Shortname = value;
        }
    }
}
