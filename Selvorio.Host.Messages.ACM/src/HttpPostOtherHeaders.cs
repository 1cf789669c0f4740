/*
 * Packs and unpacks a big-endian record made of a one-byte count followed by that many
 * HttpPostHeaderList items, each packed in list order. HeadersNumber is not stored; it is read
 * from the list's count, so Pack, GetByteLength and ValidatedUnpack all walk HeaderList in the
 * same order. The descriptor classes expose the same two fields to the metadata framework, with
 * the list's length tied to the read-only count field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    public class HttpPostOtherHeaders : PackableNotifyBase, ICloneable, IHasByteLength, IEquatable<HttpPostOtherHeaders> {
        public HttpPostOtherHeaders() {
            headerList = new BoundedList<HttpPostHeaderList>();
        }

        public HttpPostOtherHeaders(IEnumerable<HttpPostHeaderList> headerList)
            : this() {
            // Items are appended to the list the parameterless constructor created; the setter is
            // not used, so no PropertyChanged is raised here.
            ListOps.AddRange(this.HeaderList, headerList);
        }

        public HttpPostOtherHeaders(params HttpPostHeaderList[] headerList)
            : this() {
            ListOps.AddRange(this.HeaderList, headerList);
        }
        /// <summary>
        /// Replaced only through the HeaderList setter, which rejects null.
        /// </summary>
        private IList<HttpPostHeaderList> headerList;

        public byte HeadersNumber {
            get {
                 // length-value: amount of HeaderList 
                 return (byte)this.HeaderList.Count;  
            }
        }


        public IList<HttpPostHeaderList> HeaderList {
            get {
                return this.headerList;
            }
            set {
                // Assigning the same list instance returns early, so no change notification is
                // raised.
                if (value == this.headerList) {
                    // no change
                    return;
                }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                this.headerList = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HeaderList"));
            }
        }

        public virtual Boolean Equals(HttpPostOtherHeaders other) {
            if (other == null) {
                return false;
            }
            else {
                // Order-sensitive: the same items in a different order compare unequal, and items
                // are compared with their own Equals.
                return this.HeaderList.SequenceEqual(other.HeaderList);
            }
        }

        public override void Pack(IEndianBinaryWriter writer) {
            writer.Write(this.HeadersNumber);
            // Each item writes its own bytes directly after the count byte, with no separators.
            for (int _i = 0; _i < this.HeaderList.Count; ++_i) {
                ((PackableBase)this.HeaderList[_i]).Pack(writer);
            }
        }

        public HttpPostOtherHeaders Clone() {
            var _result = new HttpPostOtherHeaders();
            // Assigned through the setter on the new instance, so its PropertyChanged fires there
            // rather than on this object.
            _result.HeaderList = ListOps.Clone(this.HeaderList);
            return _result;
        }

        public int GetByteLength() {
            var _result = 0;
            _result += 1;  // HeadersNumber
            for (int _i = 0; _i < this.HeaderList.Count; ++_i) {
                // For example, two items of 10 and 7 bytes give 1 + 10 + 7 = 18.
                _result += ((IHasByteLength)this.HeaderList[_i]).IGetByteLength();
            }
            return _result;
        }

        int IHasByteLength.IGetByteLength() {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent) {
            PrintableBase.PrintField("Headers Number", this.HeadersNumber, builder, indent, FieldDisplayMode.NoIndent);
            PrintableBase.PrintField("Header List", this.HeaderList, builder, indent, FieldDisplayMode.NoIndent);
        }

        protected override Endianness GetEndianness() {
            return Endianness.BigEndian;
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            // Stays 0 if reading the count fails, so the loop below adds no items and the list
            // ends up empty.
            byte lHeadersNumber = 0;
            try {
                lHeadersNumber = reader.ReadByte();  // length-value
            } catch (Exception ex) {
                unpacker.HandleException(ex, "HeadersNumber", reader.BaseStream);
            }
            try {
                // Cleared first so unpacking replaces earlier contents instead of appending to
                // them.
                this.HeaderList.Clear();
                // A count byte of 3 reads three items in sequence; if one throws, the items
                // already read stay in the list and the error goes to the unpacker.
                while (this.HeaderList.Count < lHeadersNumber) {
                    var newItem = new HttpPostHeaderList();
                    ((PackableBase)newItem).Unpack(reader);
                    this.HeaderList.Add(newItem);
                }
            } catch (Exception ex) {
                unpacker.HandleException(ex, "HeaderList", reader.BaseStream);
            }
            // Failures from both steps are reported through this result rather than thrown.
            return unpacker.Result;
        }


        object ICloneable.Clone() {
            return Clone();
        }

    }

    internal class _HttpPostOtherHeaders_Descriptor : StructureDescriptor<HttpPostOtherHeaders> {
        public _HttpPostOtherHeaders_Descriptor() : base("HttpPostOtherHeaders", "Http Post Other Headers", "", (ILengthFieldInfo)null) {}
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new HttpPostOtherHeaders_HeadersNumberFieldDescriptor(),
                new HttpPostOtherHeaders_HeaderListFieldDescriptor()
            };
        }
    }

    internal class HttpPostOtherHeaders_HeadersNumberFieldDescriptor : FieldDescriptor<byte, HttpPostOtherHeaders> {
        public HttpPostOtherHeaders_HeadersNumberFieldDescriptor() : base("HeadersNumber", "Headers Number", "") {}
        public override Boolean CanSetValue {
            get {
                // The count is derived from the list, so the framework may not set it directly.
                return false;
            }
        }
        public override byte GetValue(HttpPostOtherHeaders parent) {
            return parent.HeadersNumber;
        }
    }

    internal class HttpPostOtherHeaders_HeaderListFieldDescriptor : FieldDescriptor<IList<HttpPostHeaderList>, HttpPostOtherHeaders> {
        public HttpPostOtherHeaders_HeaderListFieldDescriptor() : base("HeaderList", "Header List", "") {}
        public override IListFieldInfo GetListInfo() {
            // Names the HeadersNumber descriptor as this list's length field, matching the count
            // byte that precedes the items.
            return new ListFieldInfo<HttpPostHeaderList>(null, null, new HttpPostOtherHeaders_HeadersNumberFieldDescriptor(), null);
        }
        public override IList<HttpPostHeaderList> GetValue(HttpPostOtherHeaders parent) {
            return parent.HeaderList;
        }
        public override void SetValue(HttpPostOtherHeaders parent, IList<HttpPostHeaderList> value) {
            parent.HeaderList = value;
        }
    }
}
