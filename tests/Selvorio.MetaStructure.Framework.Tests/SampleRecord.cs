using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.MetaStructure.Framework.Tests
{
    /// <summary>
    /// A small structure written the way the generated ACM messages are: Id (1 byte), Port
    /// (2 bytes, big endian) and a fixed 4-byte Name, with a descriptor per field.
    /// </summary>
    public class SampleRecord : PackableNotifyBase, IPackableType, IEquatable<SampleRecord>
    {
        /// <summary>
        /// Name is the only reference-typed field; Clone and the Name descriptor keep it as a list
        /// of exactly four bytes.
        /// </summary>
        private byte id;
        private ushort port;
        private IList<byte> name;

        public SampleRecord()
        {
            id = 0;
            port = 0;
            // Name starts as a four-entry list. Pack and ValidatedUnpack loop over Name.Count, so
            // this size fixes the wire length.
            name = new BoundedList<byte>(typeof(byte), 4u, 4u);
        }

        public byte Id
        {
            get { return id; }
            // Change notification is raised only when the value actually differs. Assigning the
            // same Id is silent.
            set { if (value != id) { id = value; OnPropertyChanged("Id"); } }
        }

        public ushort Port
        {
            get { return port; }
            set { if (value != port) { port = value; OnPropertyChanged("Port"); } }
        }

        public IList<byte> Name
        {
            get { return name; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // Any count other than four is rejected, so the 7-byte length reported by
                // GetByteLength stays true. The list reference itself is stored, not its entries.
                if (value.Count != 4) { throw new ArgumentException("List count must be fixed size of 4"); }
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool Equals(SampleRecord other)
        {
            // SequenceEqual compares the Name bytes in order, so two records with the same bytes
            // in different lists are equal.
            return other != null && Id == other.Id && Port == other.Port && Name.SequenceEqual(other.Name);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(Port);
            for (int i0 = 0; i0 < Name.Count; ++i0)
            {
                writer.Write(Name[i0]);
            }
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try { Id = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "Id", reader.BaseStream); }
            try { Port = reader.ReadUInt16(); } catch (Exception x) { unpacker.HandleException(x, "Port", reader.BaseStream); }
            // Bytes are read into the existing Name list in place, one per entry. A failing field
            // is handed to the unpacker with its name, and the next field is still tried from
            // wherever the stream stands.
            try { for (int i0 = 0; i0 < Name.Count; ++i0) Name[i0] = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "Name", reader.BaseStream); }
            return unpacker.Result;
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintField("Id", Id, builder, indent, FieldDisplayMode.Hex);
            PrintField("Port", Port, builder, indent);
            PrintField("Name", Name, builder, indent, FieldDisplayMode.Text);
        }

        /// <summary>
        /// Under big-endian order, a Port of 0x1F90 is expected on the wire as 1F then 90.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Big;
        }

        public int GetByteLength()
        {
            // 1 byte Id + 2 bytes Port + 4 bytes Name = 7.
            return 7;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public SampleRecord Clone()
        {
            var clone = new SampleRecord();
            clone.Id = Id;
            clone.Port = Port;
            // Name goes through SetEntries into the list the clone's constructor created rather
            // than being assigned, so the clone does not hold this record's list reference.
            clone.Name.SetEntries(Name);
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class _SampleRecord_Descriptor : StructureDescriptor<SampleRecord>
    {
        public _SampleRecord_Descriptor()
            : base("SampleRecord", "Sample Record", "")
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new SampleRecord_IdFieldDescriptor(),
                new SampleRecord_PortFieldDescriptor(),
                new SampleRecord_NameFieldDescriptor(),
            };
        }
    }

    internal class SampleRecord_IdFieldDescriptor : FieldDescriptor<byte, SampleRecord>
    {
        public SampleRecord_IdFieldDescriptor() : base("Id", "Id") { }
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
        public override byte GetValue(SampleRecord parent) { return parent.Id; }
        public override void SetValue(SampleRecord parent, byte value) { parent.Id = value; }
    }

    internal class SampleRecord_PortFieldDescriptor : FieldDescriptor<ushort, SampleRecord>
    {
        public SampleRecord_PortFieldDescriptor() : base("Port", "Port", "") { }
        public override ushort GetValue(SampleRecord parent) { return parent.Port; }
        public override void SetValue(SampleRecord parent, ushort value) { parent.Port = value; }
    }

    internal class SampleRecord_NameFieldDescriptor : FieldDescriptor<IList<byte>, SampleRecord>
    {
        public SampleRecord_NameFieldDescriptor() : base("Name", "Name") { }
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(4, 4); }
        public override IList<byte> GetValue(SampleRecord parent) { return parent.Name; }
        /// <summary>
        /// This writes through SetEntries on the existing list, so the Name setter's null and count
        /// checks and its change notification are not invoked from here.
        /// </summary>
        public override void SetValue(SampleRecord parent, IList<byte> value) { parent.Name.SetEntries(value); }
    }
}
