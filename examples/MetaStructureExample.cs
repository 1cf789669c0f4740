using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

/// <summary>
/// MetaStructure framework: set a structure's fields by name through its descriptors, pack it
/// (a bit-field byte, a port and a fixed 8-byte name), unpack and print it, show what
/// ValidatedUnpack reports for short input, and list the well-known address types.
/// Usage: Examples.exe metastructure [name] [port]
/// </summary>
static class MetaStructureExample
{
    public static void Run(string[] args)
    {
        var beacon = new Beacon();
        // Keyed by ShortName. ToDictionary throws if two fields share a name.
        var fields = new BeaconDescriptor().GetFields().ToDictionary(f => f.ShortName);
        fields["Version"].SetValue(beacon, (byte)2);
        // ushort.Parse throws on text that is not a number or is above 65535.
        fields["Port"].SetValue(beacon, ushort.Parse(args.Length > 1 ? args[1] : "8080"));
        // Pads with zeros, then cuts to 8. "bench" gives 5 letters plus 3 zero bytes. Longer names
        // are truncated.
        var name = Encoding.ASCII.GetBytes(args.Length > 0 ? args[0] : "bench").Concat(new byte[8]).Take(8);
        fields["Name"].SetValue(beacon, name.ToList());

        byte[] bytes = beacon.Pack();
        Console.WriteLine("Packed: {0}", BitConverter.ToString(bytes));

        var copy = new Beacon();
        copy.Unpack(bytes);
        Console.Write(copy.GetDescription());

        // Two bytes cover the version byte and half of the port, so Port and Name record errors.
        var result = new Beacon().ValidatedUnpack(bytes.Take(2).ToArray());
        Console.WriteLine("First 2 bytes only: {0}", string.Join("; ", result.Errors.Select(e => e.GetShortName())));

        Console.WriteLine("Well-known types: {0}", string.Join(", ", WellKnownTypeDescriptors.GetAllTypeNames()));
    }

    /// <summary>Version in bits 7..5 of the first byte, a big-endian port, a zero-padded name.</summary>
    public class Beacon : PackableBase
    {
        public byte Version { get; set; }
        public ushort Port { get; set; }
        /// <summary>
        /// ValidatedUnpack reads Name.Count bytes, so this list's length sets how many name bytes
        /// are consumed.
        /// </summary>
        public IList<byte> Name { get; private set; } = new BoundedList<byte>(typeof(byte), 8u, 8u);

        public override void Pack(IEndianBinaryWriter writer)
        {
            var bits = new BitPacker(1, writer.Endianness);
            // Clears the byte before Version is written into it.
            bits.ResetData();
            bits.Writer.Write(Version);
            // Version 2 lands in bits 7..5 as 2 << 5 = 0x40.
            bits.ApplyToBits(7, 5);
            writer.Write(bits.Data);
            // Written big-endian per GetEndianness: 8080 = 0x1F90 gives 1F-90.
            writer.Write(Port);
            writer.Write(Name.ToArray());
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            var bits = new BitUnpacker(reader.ReadBytes(1), reader.Endianness);
            bits.StartUnpacking(1, 7, 5);
            // Each field has its own try, so a failure is recorded in the result and later fields
            // are still attempted.
            try { Version = bits.Reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "Version", bits.Reader.BaseStream); }
            try { Port = reader.ReadUInt16(); } catch (Exception x) { unpacker.HandleException(x, "Port", reader.BaseStream); }
            // Stops at the first byte that cannot be read. Name bytes read before that keep their
            // new values.
            try { for (int i = 0; i < Name.Count; i++) Name[i] = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "Name", reader.BaseStream); }
            return unpacker.Result;
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintField("Version", Version, builder, indent);
            PrintField("Port", Port, builder, indent, FieldDisplayMode.Hex);
            PrintField("Name", Name, builder, indent, FieldDisplayMode.Text);
        }

        protected override Endianness GetEndianness() { return Endianness.Big; }
    }

    class BeaconDescriptor : StructureDescriptor<Beacon>
    {
        public BeaconDescriptor() : base("Beacon", "Beacon") { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new VersionField(), new PortField(), new NameField() };
        }

        class VersionField : FieldDescriptor<byte, Beacon>
        {
            public VersionField() : base("Version", "Version") { }
            public override byte GetValue(Beacon parent) { return parent.Version; }
            public override void SetValue(Beacon parent, byte value) { parent.Version = value; }
        }

        class PortField : FieldDescriptor<ushort, Beacon>
        {
            public PortField() : base("Port", "Port") { }
            public override ushort GetValue(Beacon parent) { return parent.Port; }
            public override void SetValue(Beacon parent, ushort value) { parent.Port = value; }
        }

        class NameField : FieldDescriptor<IList<byte>, Beacon>
        {
            public NameField() : base("Name", "Name") { }
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(8, 8); }
            public override IList<byte> GetValue(Beacon parent) { return parent.Name; }
            /// <summary>
            /// Name has a private setter, so the value goes through SetEntries on the existing
            /// list.
            /// </summary>
            public override void SetValue(Beacon parent, IList<byte> value) { parent.Name.SetEntries(value); }
        }
    }
}
