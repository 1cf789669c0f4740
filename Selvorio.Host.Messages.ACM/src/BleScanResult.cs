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
    /// Abstract base for one classified record. On the wire it is a Length byte, then a Type byte
    /// that picks the subclass, then the subclass's own fields, then any trailing bytes the
    /// subclass did not parse. Each subclass fixes Type in its constructor and overrides the Type
    /// setter so the value cannot change later.
    /// </summary>
    public abstract class BleScanResult : PackableNotifyBase, System.IEquatable<BleScanResult>, IHasByteLength {
        /// <summary>
        /// Subclasses set this through base.Type in their constructors. That call reaches this
        /// setter directly and bypasses their own overriding setter.
        /// </summary>
        private BleScanStructureType type;
        public BleScanResult() {
            this.type = BleScanStructureType.BDAddress;
        }
        
        public virtual BleScanStructureType Type {
            get {
                return this.type;
            }
            set {
                // PropertyChanged is raised only when the value really changes.
                if (value == this.Type) { return; }
                this.type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }
        
        /// <summary>
        /// Counts every byte after the Length byte itself: the trailing unparsed bytes, the
        /// subclass fields, and 1 for the Type byte. An AdvRssi record with no leftovers gives 0 +
        /// 1 + 1 = 2. A sum above 255 cannot fit the byte, and in an unchecked context the cast
        /// keeps only the low eight bits.
        /// </summary>
        public byte Length {
            get {
                int length = 0;
                length += unparsedBytes.Length;
                length += GetSpecificByteLength();
                length += 1;
                return (byte) length;
            }
        }
        
        public IList<byte> GetUnparsedBytes() {
            // Returns a read-only view, so callers can read the leftover bytes but cannot change
            // them through this list.
            return new System.Collections.ObjectModel.ReadOnlyCollection<byte>(unparsedBytes);
        }
        
        protected override Endianness GetEndianness() {
            return Endianness.BigEndian;
        }
        
        /// <summary>
        /// Compares Type only. Subclasses override this to add their own fields, and unparsedBytes
        /// are not part of the comparison.
        /// </summary>
        public virtual bool Equals(BleScanResult other) {
            if (other == null) { return false; }
            return this.Type.Equals(other.Type);
        }
        
        /// <summary>
        /// Writes the header in the order UnpackCommonFields reads it. Each subclass calls this
        /// first and then writes its fields and unparsedBytes, and those bytes are what the Length
        /// value written here counts.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            writer.Write(Length);
            writer.Write((byte) Type);
        }
        
        /// <summary>
        /// Reads the header, which narrows the reader to this record, then has the subclass read
        /// its fields from the narrowed reader. Errors from both steps are gathered in one result
        /// instead of being thrown.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader) {
            ValidatedUnpackResult result = UnpackCommonFields(ref reader);
            result.Append(UnpackClassifiedFields(reader));
            return result;
        }
        
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        
        /// <summary>
        /// The reader is taken by ref so the caller goes on with the narrowed reader built here.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            byte length = default(byte);
            try {
                length = reader.ReadByte();
                // Wraps the stream in a ConstrainedStream sized by the length byte and keeps the
                // endianness. Subclasses treat this stream's Length as the end of the record. If
                // ReadByte throws, this line is skipped and the caller keeps the unnarrowed
                // reader.
                reader = new EndianBinaryReader(new ConstrainedStream(reader.BaseStream, length), reader.Endianness);
            } catch (Exception ex) {
                // A failure is recorded in the unpacker with the field name and stream, and
                // reading continues with the next field.
                unpacker.HandleException(ex, "Length", reader.BaseStream);
            }
            try {
                Type = ((BleScanStructureType) (reader.ReadByte()));
            } catch (Exception ex) {
                unpacker.HandleException(ex, "Type", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        /// <summary>
        /// Reads the header itself, creates the subclass named by the Type byte and fills it. For
        /// example, a length byte of 2, the AdvRssi type byte and one power byte produce a
        /// BleScanResultAdvRssi.
        /// </summary>
        public new static BleScanResult StaticUnpack(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            byte length = default(byte);
            try {
                length = reader.ReadByte();
                reader = new EndianBinaryReader(new ConstrainedStream(reader.BaseStream, length), reader.Endianness);
            } catch (Exception ex) {
                unpacker.HandleException(ex, "Length", reader.BaseStream);
            }
            // If the type byte cannot be read, this default stays, so decoding goes into the
            // BDAddress branch.
            BleScanStructureType type = BleScanStructureType.BDAddress;
            try {
                type = ((BleScanStructureType) (reader.ReadByte()));
            } catch (Exception ex) {
                unpacker.HandleException(ex, "Type", reader.BaseStream);
            }
            try {
                
                // These branches must match GetSubStructures in the descriptor below. Each
                // assignment to Type passes the subclass check because it equals that subclass's
                // own classifier.
                if (type == BleScanStructureType.BDAddress) {
                     BleScanResultBDAddress packable = new BleScanResultBDAddress();
                     packable.Type = (type);
                     unpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                     return packable;
                }
                
                if (type == BleScanStructureType.AdvNameForShort) {
                     BleScanResultAdvNameForShort packable = new BleScanResultAdvNameForShort();
                     packable.Type = (type);
                     unpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                     return packable;
                }
                
                if (type == BleScanStructureType.AdvNameComplete) {
                     BleScanResultAdvNameComplete packable = new BleScanResultAdvNameComplete();
                     packable.Type = (type);
                     unpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                     return packable;
                }
                
                if (type == BleScanStructureType.AdvRssi) {
                     BleScanResultAdvRssi packable = new BleScanResultAdvRssi();
                     packable.Type = (type);
                     unpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                     return packable;
                }
                
                if (type == BleScanStructureType.AdvServericeData) {
                     BleScanResultAdvServericeData packable = new BleScanResultAdvServericeData();
                     packable.Type = (type);
                     unpacker.Result.Append(packable.UnpackClassifiedFields(reader));
                     return packable;
                }
                
                // A Type byte with no matching subclass ends decoding with this exception.
                throw new NotSupportedException(string.Format("Could not unpack BleScanResultinvalid classifier encountered ({0})", type));
            }
            finally {
                // Runs on every exit, after a matched branch returns and after the
                // NotSupportedException, so errors recorded while reading go through
                // ThrowExceptionIfError.
                unpacker.Result.ThrowExceptionIfError();
            }
        }
        
        public override void WriteDescription(StringBuilder builder, string indent) {
            PrintableBase.PrintField("Length", Length, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Type", Type, builder, indent, FieldDisplayMode.Normal);
        }
        
        /// <summary>
        /// Counts the unparsed bytes plus 1 for the Length byte and 1 for the Type byte. Unlike
        /// Length, this total includes the Length byte itself.
        /// </summary>
        protected int GetCommonByteLength() {
            int length = 0;
            length += unparsedBytes.Length;
            length += 1;
            length += 1;
            return length;
        }
        
        /// <summary>
        /// Total number of bytes Pack writes. For an AdvServericeData record with no leftovers this
        /// is 2 + 7 = 9, while Length reports 8.
        /// </summary>
        public int GetByteLength() {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        
        protected abstract int GetSpecificByteLength();
        
        public abstract object Clone();
        
        /// <returns>Length of entire packet in bytes. Overrides a IHasByteLength method.</returns>
        int IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        /// <summary>
        /// Starts empty. Subclass unpacking fills it with the bytes left after their fields, and
        /// Pack writes them back, so a record with extra bytes keeps the same Length when packed
        /// again.
        /// </summary>
        protected byte[] unparsedBytes = new byte[]{};
    }
    
    /// <summary>
    /// Framework metadata: the length field, the Type field used as classifier, and the map from
    /// each Type value to its subclass.
    /// </summary>
    internal class _BleScanResult_Descriptor : ClassifiedStructureDescriptor<BleScanResult, BleScanStructureType>, ICanGetSubStructurees {
        public _BleScanResult_Descriptor()
                : base("BleScanResult", "Ble Scan Result", "", new BleScanResultLengthFieldInfo(), new BleScanResult_TypeFieldDescriptor()) {
        }
        
        public override IEnumerable<IFieldDescriptor> GetCommonFields() {
            return new IFieldDescriptor[] {
                    new BleScanResult_LengthFieldDescriptor(),
                    new BleScanResult_TypeFieldDescriptor()};
        }
        
        /// <summary>
        /// Maps the same five Type values that StaticUnpack handles. A new subclass needs an entry
        /// here and a branch there.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<BleScanStructureType>> GetSubStructures() {
            return new SubStructureDescriptor<BleScanStructureType>[] {
                    new SubStructureDescriptor<BleScanStructureType>(typeof(BleScanResultBDAddress), BleScanStructureType.BDAddress),
                    new SubStructureDescriptor<BleScanStructureType>(typeof(BleScanResultAdvNameForShort), BleScanStructureType.AdvNameForShort),
                    new SubStructureDescriptor<BleScanStructureType>(typeof(BleScanResultAdvNameComplete), BleScanStructureType.AdvNameComplete),
                    new SubStructureDescriptor<BleScanStructureType>(typeof(BleScanResultAdvRssi), BleScanStructureType.AdvRssi),
                    new SubStructureDescriptor<BleScanStructureType>(typeof(BleScanResultAdvServericeData), BleScanStructureType.AdvServericeData)};
        }
        
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() {
            return this.GetSubStructures();
        }
        
        /// <summary>
        /// Tells the framework which field holds the record length and how to get a record's
        /// leftover bytes.
        /// </summary>
        private class BleScanResultLengthFieldInfo : ILengthFieldInfo {
            public IFieldDescriptor Field {
                get {
                    return new BleScanResult_LengthFieldDescriptor();
                }
            }
            
            public int Add {
                get {
                    return 0;
                }
            }
            
            public LengthFieldOptions Options{
                get {
                    return LengthFieldOptions.None;
                }
            }
            
            public IList<byte> GetUnparsedBytes(object parent) {
                // The parent must be a BleScanResult, or the cast throws.
                return ((BleScanResult) (parent)).GetUnparsedBytes();
            }
        }
    }
    
    internal class BleScanResult_LengthFieldDescriptor : FieldDescriptor<byte, BleScanResult> {
        public BleScanResult_LengthFieldDescriptor()
                : base("Length", "Length", "") {
            
        }
        
        /// <summary>
        /// Length is derived from the other fields, so this descriptor offers no setter.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }
        
        public override byte GetValue(BleScanResult parent) {
            return parent.Length;
        }
    }
    
    internal class BleScanResult_TypeFieldDescriptor : FieldDescriptor<BleScanStructureType, BleScanResult> {
        public BleScanResult_TypeFieldDescriptor()
                : base("Type", "Type", "") {
        }
        public override BleScanStructureType GetValue(BleScanResult parent) {
            return parent.Type;
        }
        
        /// <summary>
        /// On a subclass this goes through the overriding Type setter, which throws for any value
        /// other than that subclass's own.
        /// </summary>
        public override void SetValue(BleScanResult parent, BleScanStructureType value) {
            parent.Type = value;
        }
    }
}
