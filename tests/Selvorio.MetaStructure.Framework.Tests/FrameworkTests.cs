using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Xunit;

namespace Selvorio.MetaStructure.Framework.Tests
{
    public class StructureTests
    {
        [Fact]
        public void Structure_SetThroughDescriptors_PacksUnpacksAndPrints()
        {
            var record = new SampleRecord();
            // Keyed by ShortName; ToDictionary throws if two fields share one.
            var fields = new _SampleRecord_Descriptor().GetFields().ToDictionary(f => f.ShortName);
            fields["Id"].SetValue(record, (byte)0x2A);
            fields["Port"].SetValue(record, (ushort)8080);
            fields["Name"].SetValue(record, new byte[] { 0x61, 0x62, 0x00, 0x00 });

            // Id, then 8080 = 0x1F90 big endian, then the 4 name bytes.
            byte[] bytes = record.Pack();
            Assert.Equal(new byte[] { 0x2A, 0x1F, 0x90, 0x61, 0x62, 0x00, 0x00 }, bytes);

            var copy = new SampleRecord();
            copy.Unpack(bytes);
            // GetValueGeneric returns object, so the expected value must be a boxed ushort to be
            // equal.
            Assert.Equal((ushort)8080, fields["Port"].GetValueGeneric(copy));
            Assert.True(copy.Equals(record));

            // Hex prints the byte as 0x2A; Text prints the zero-padded name as text.
            string nl = Environment.NewLine;
            Assert.Equal("Id: 0x2A" + nl + "Port: 8080" + nl + "Name: ab" + nl, copy.GetDescription());
        }

        [Fact]
        public void ValidatedUnpack_ShortInput_CollectsAnErrorPerMissingField()
        {
            var record = new SampleRecord();

            // Two bytes: Id takes the first, Port gets only one of its two, and Name gets none.
            var result = record.ValidatedUnpack(new byte[] { 0x01, 0x02 });

            Assert.False(result.IsSuccess);
            Assert.Equal(new[] { "Port", "Name" }, result.Errors.Select(e => e.Path).ToArray());
            Assert.All(result.Errors, e => Assert.Equal(ValidatedUnpackErrorType.EndOfStream, e.ErrorType));
            Assert.Equal(1, record.Id);
            // Plain Unpack throws on the same input instead of collecting errors.
            Assert.Throws<ValidatedUnpackException>(() => new SampleRecord().Unpack(new byte[] { 0x01, 0x02 }));
        }

        private class Printer : PrintableBase
        {
            public override void WriteDescription(StringBuilder builder, string indent) { }

            public static string Print(object value, FieldDisplayMode mode)
            {
                var builder = new StringBuilder();
                // PrintField is reached through this subclass; an empty indent keeps the output as
                // "v: ...".
                PrintField("v", value, builder, string.Empty, mode);
                return builder.ToString().TrimEnd();
            }
        }

        [Theory]
        [InlineData(FieldDisplayMode.Heximal, 42u, "v: 0x0000002A")]
        [InlineData(FieldDisplayMode.Printable, new byte[] { 0x41, 0x01, 0x00, 0x42 }, "v: A.")]
        [InlineData(FieldDisplayMode.Normal, new byte[] { 0x41, 0x01 }, "v: 41 01")]
        public void PrintField_MapsDisplayModeNamesOntoHexTextOrDefault(FieldDisplayMode mode, object value, string expected)
        {
            Assert.Equal(expected, Printer.Print(value, mode));
        }

        [Fact]
        public void BoundedList_RefusesToLeaveItsBounds()
        {
            // A minimum of 3 above a maximum of 2 is refused.
            Assert.Throws<InvalidOperationException>(() => new BoundedList<byte>(typeof(byte), 3u, 2u));

            // Minimum 2, maximum 3; the list starts filled with two default items.
            var list = new BoundedList<byte>(typeof(byte), 2u, 3u);
            Assert.Equal(2, list.Count);
            list.Add(7);
            // A fourth item would pass the maximum of 3.
            Assert.Throws<InvalidOperationException>(() => list.Add(8));
            list.RemoveAt(0);
            // Count is 2 again, so one more removal would go below the minimum.
            Assert.Throws<InvalidOperationException>(() => list.RemoveAt(0));
            Assert.Throws<InvalidOperationException>(() => list.Clear());
            Assert.Equal(new byte[] { 0, 7 }, list.ToArray());
        }
    }

    public class BitFieldTests
    {
        // Fields 4 in bits 15..13, 0x7F in bits 12..7 (6 bits: the top bit is dropped) and 1 in bit 0:
        // 0x8000 | 0x1F80 | 0x0001 = 0x9F81.
        [Theory]
        [InlineData(Endianness.Big, new byte[] { 0x9F, 0x81 })]
        [InlineData(Endianness.Little, new byte[] { 0x81, 0x9F })]
        public void BitPacker_PacksFieldsIntoBitRanges_AndBitUnpackerReadsThemBack(Endianness endianness, byte[] expected)
        {
            // A 2-byte word; each ResetData clears the scratch writer before the next field.
            var packer = new BitPacker(2, endianness);
            packer.ResetData();
            packer.Writer.Write((byte)4);
            packer.ApplyToBits(15, 13);
            packer.ResetData();
            packer.Writer.Write((ushort)0x7F);
            packer.ApplyToBits(12, 7);
            packer.ResetData();
            packer.Writer.Write((byte)1);
            packer.ApplyToBits(0, 0);
            Assert.Equal(expected, packer.Data);

            var unpacker = new BitUnpacker(packer.Data, endianness);
            unpacker.StartUnpacking(1, 15, 13);
            Assert.Equal(4, unpacker.Reader.ReadByte());
            unpacker.StartUnpacking(2, 12, 7);
            // Reads 0x3F, because only 6 bits of 0x7F fit in bits 12..7.
            Assert.Equal(0x3F, unpacker.Reader.ReadUInt16());
            unpacker.StartUnpacking(1, 0, 0);
            Assert.Equal(1, unpacker.Reader.ReadByte());
        }

        [Fact]
        public void BitUnpacker_WordTooShort_ReadFailsAsEndOfStream()
        {
            // An empty word holds no bits, so even a 1-byte read fails.
            var unpacker = new BitUnpacker(new byte[0], Endianness.Big);
            unpacker.StartUnpacking(1, 7, 5);
            Assert.Throws<EndOfStreamException>(() => unpacker.Reader.ReadByte());
        }

        [Fact]
        public void ConstrainedStream_StopsAfterItsLength_AndLeavesTheInnerStreamAfterTheWindow()
        {
            var inner = new MemoryStream(new byte[] { 1, 2, 3, 4, 5, 6 });
            // Consumes byte 1, so the 3-byte window covers 2, 3 and 4.
            inner.ReadByte();
            var reader = new EndianBinaryReader(new ConstrainedStream(inner, 3), Endianness.Big);

            Assert.Equal(new byte[] { 2, 3 }, reader.ReadBytes(2));
            Assert.Equal(0x04, reader.ReadByte());
            Assert.Throws<EndOfStreamException>(() => reader.ReadByte());
            // Once the window is used up, the inner stream sits just after it, at the byte 5.
            Assert.Equal(5, inner.ReadByte());

            // Seeking to the end (what Unpacker does on end of stream) stops at the window's end.
            var window = new ConstrainedStream(inner, 10);
            window.Seek(0, SeekOrigin.End);
            // The window opens at 5 with length 10, but the inner stream holds only 6 bytes, so
            // Position is 6, not 15.
            Assert.Equal(6, inner.Position);
        }
    }

    public class RegistryTests
    {
        private class SampleMessageDescriptor : MessageDescriptor
        {
            private readonly MessageOptions options;

            public SampleMessageDescriptor(ushort id, string longName, Type responseType, MessageOptions options)
                : base(typeof(SampleRecord), responseType, id, longName.Replace(" ", ""), longName, "", "Get")
            {
                this.options = options;
            }

            public override MessageOptions Options { get { return options; } }
        }

        private class SampleMessageSet : IMessageSet
        {
            public string ShortName { get { return "Sample"; } }
            public string LongName { get { return "Sample Messages"; } }
            public string Description { get { return ""; } }
            /// <summary>
            /// This key alone makes the registry add a response ID at request ID + 1.
            /// </summary>
            public Dictionary<string, string> Kvp { get; } = new Dictionary<string, string> { { KnownKvps.GenerateResponseMsgIdIsRequestPlus1.ToString(), "" } };

            public IEnumerable<IMessageDescriptor> GetMessages()
            {
                return new IMessageDescriptor[]
                {
                    new SampleMessageDescriptor(0x10, "Get Sample", typeof(SampleRecord), MessageOptions.Obsolete | MessageOptions.Developer),
                    new SampleMessageDescriptor(0x20, "Sample Indication", typeof(SampleRecord), MessageOptions.Autonomous),
                    new SampleMessageDescriptor(0x30, "Sample Request", null, MessageOptions.None),
                };
            }

            public IEnumerable<ICustomTypeDescriptor> GetCustomTypes()
            {
                return new ICustomTypeDescriptor[] { new _SampleRecord_Descriptor() };
            }
        }

        [Fact]
        public void MessageManagement_FindsMessagesByIdAndTypesByDotNetType()
        {
            var management = new MessageManagement(new SampleMessageSet());

            // Only the non-autonomous message with a response type also answers at ID + 1.
            Assert.Equal(new ushort[] { 0x10, 0x11, 0x20, 0x30 }, management.GetAllMessageIDs().ToArray());
            // The response ID shows the request's long name plus its option tags, Obsolete before
            // Developer.
            Assert.Equal("Get Sample (Obsolete) (Developer)", management.GetMessageName(0x11));
            // 0x20 is autonomous, so 0x21 is not registered.
            Assert.Equal("Unknown", management.GetMessageName(0x21));

            Assert.Equal("SampleRecord", management.GetCustomTypeDescriptor(typeof(SampleRecord)).ShortName);
            // IpAddress is not in this set; it is found among the well-known types.
            Assert.Equal("IPv4Address", management.GetCustomTypeDescriptor(typeof(IpAddress)).ShortName);
            // A type with no descriptor yields null rather than an exception.
            Assert.Null(management.GetCustomTypeDescriptor(typeof(string)));
        }

        [Fact]
        public void WellKnownTypeDescriptors_RegisterTheAddressTypes_AndSetTheirFields()
        {
            Assert.Equal(new[] { "IPv4Address", "IPv6Address", "MacAddress", "PortLabel", "VlanTag" }, WellKnownTypeDescriptors.GetAllTypeNames().ToArray());
            Assert.Equal(typeof(Ipv6Address), WellKnownTypeDescriptors.GetType("IPv6Address"));

            var address = new IpAddress();
            var field = WellKnownTypeDescriptors.GetDescriptor(typeof(IpAddress)).GetFields().Single();
            // 0xC0A80001 splits into C0 A8 00 01 = 192.168.0.1.
            field.SetValue(address, 0xC0A80001u);
            Assert.Equal("192.168.0.1", address.ToString());

            var tag = new VlanTag();
            WellKnownTypeDescriptors.GetDescriptor("VlanTag").GetFields().Single().SetValue(tag, (ushort)100);
            Assert.Equal((ushort)100, tag.ToU16());
        }
    }
}
