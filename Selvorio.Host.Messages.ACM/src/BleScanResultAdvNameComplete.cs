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
    /// Record whose only field is the complete name, made of all bytes that follow the Type byte
    /// within the record's Length.
    /// </summary>
    public class BleScanResultAdvNameComplete : BleScanResult, System.IEquatable<BleScanResultAdvNameComplete>, IHasByteLength {
        private IList<byte> completeName;
        public BleScanResultAdvNameComplete() {
            // The base constructor has already set BDAddress. This replaces it through the base
            // setter, because the override below accepts only AdvNameComplete.
            this.completeName = new BoundedList<byte>();
            base.Type = BleScanStructureType.AdvNameComplete;
        }

        public BleScanResultAdvNameComplete(
                    IEnumerable<byte> completeName)
                : this() {
            // Adds the given bytes to the empty list created by the parameterless constructor.
            this.CompleteName.AddRange(completeName);
        }

        public BleScanResultAdvNameComplete(
            params byte[] completeName) : this() {
                this.CompleteName.AddRange(completeName);
        }
        
        public IList<byte> CompleteName {
            get {
                return this.completeName;
            }
            set {
                // Assigning the same list instance does nothing. A different list is stored as
                // given, not copied, so later changes to that list show up in this record.
                if (object.ReferenceEquals(value, this.CompleteName)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.completeName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompleteName"));
            }
        }
        
        public override BleScanStructureType Type {
            get {
                return base.Type;
            }
            set {
                // The matching value is accepted without storing anything, since the constructor
                // already set it.
                if (value != BleScanStructureType.AdvNameComplete) {
                    throw new  MetaStructureFrameworkOperationException("Classifier value cannot be changed from AdvNameComplete");
                }
            }
        }

        public virtual bool Equals(BleScanResultAdvNameComplete other) {
            if (other == null) { return false; }
            return base.Equals(other) && this.CompleteName.SequenceEqual(other.CompleteName);
        }
        
        public override bool Equals(BleScanResult other) {
            // IsAssignableFrom also admits instances of classes derived from this one. Any other
            // BleScanResult subclass compares unequal.
            if (other != null && typeof(BleScanResultAdvNameComplete).IsAssignableFrom(other.GetType())) {
                return Equals((BleScanResultAdvNameComplete) other);
            } else {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // Name bytes are written with no count of their own. A reader finds where they end
            // from the record's Length.
            for(int i=0; i<CompleteName.Count; i++) {
                writer.Write(CompleteName[i]);
            }
            writer.Write(unparsedBytes);
        }
        
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // Cleared first so unpacking into a used instance does not append to the old name.
                CompleteName.Clear();
                // Reads up to the end of the narrowed stream, so a Length of 5 means the Type byte
                // followed by a 4-byte name. When the loop completes, no bytes remain for
                // unparsedBytes.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    byte item = reader.ReadByte();
                    CompleteName.Add(item);
                }
            } catch(Exception ex) {
                unpacker.HandleException(ex, "CompleteName", reader.BaseStream);
            }
            // Keeps whatever the loop left unread after a failure, so Pack can write it back.
            unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
            return unpacker.Result;
        }
        
        public BleScanResultAdvNameComplete CloneSpecific() {
            BleScanResultAdvNameComplete clone = new BleScanResultAdvNameComplete();
            // Copies the name list via Clone. Type comes from the constructor, and unparsedBytes
            // are not carried over, so the clone starts with none.
            clone.CompleteName = this.CompleteName.Clone<byte>();
            return clone;
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

        /// <summary>
        /// Adds one byte per name byte. A 4-byte name gives a Length of 5 and a GetByteLength of 6.
        /// </summary>
        protected override int GetSpecificByteLength(){
            int length = 0;
            length += CompleteName.Count;
            return length;
        }
        
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Complete Name", CompleteName, builder, indent, FieldDisplayMode.Heximal);
        }
    }

    internal class _BleScanResultAdvNameComplete_Descriptor : StructureDescriptor<BleScanResultAdvNameComplete> {
        public _BleScanResultAdvNameComplete_Descriptor()
                : base("BleScanResultAdvNameComplete", "Ble Scan Result Adv Name Complete", "", null) {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new BleScanResultAdvNameComplete_CompleteNameFieldDescriptor()};
        }
    }

    internal class BleScanResultAdvNameComplete_CompleteNameFieldDescriptor : FieldDescriptor<IList<byte>, BleScanResultAdvNameComplete> {
        public BleScanResultAdvNameComplete_CompleteNameFieldDescriptor()
                : base("CompleteName", "Complete Name", "") {
        }
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Heximal;
            }
        }
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(null, null, null, null);
        }
        
        public override IList<byte> GetValue(BleScanResultAdvNameComplete parent) {
            return parent.CompleteName;
        }
        
        public override void SetValue(BleScanResultAdvNameComplete parent, IList<byte> value) {
            parent.CompleteName = value;
        }
    }
}
