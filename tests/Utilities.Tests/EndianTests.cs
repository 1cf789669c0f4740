using System.IO;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
    public class EndianTests
    {
        [Fact]
        public void WriterAndReader_UseTheChosenByteOrder()
        {
            var big = new MemoryStream();
            var w = new EndianBinaryWriter(big);   // network order by default
            w.Write((ushort)0x0102);
            w.Write(0x01020304u);
            w.Write(1.0f);
            w.Write("Hi", 4);
            // Expected bytes: the ushort as 01 02, the uint as 01 02 03 04, 1.0f as 3F 80 00 00,
            // then "Hi" padded with zeros to the four bytes asked for.
            Assert.Equal(new byte[] { 1, 2, 1, 2, 3, 4, 0x3F, 0x80, 0, 0, 0x48, 0x69, 0, 0 }, big.ToArray());

            var little = new MemoryStream();
            var lw = new EndianBinaryWriter(little, Endianness.LittleEndian);
            lw.Write((ushort)0x0102);
            lw.Write(-2);
            lw.Write(1.0f);
            // In little-endian order, -2 is FE FF FF FF and 1.0f is 00 00 80 3F.
            Assert.Equal(new byte[] { 2, 1, 0xFE, 0xFF, 0xFF, 0xFF, 0, 0, 0x80, 0x3F }, little.ToArray());

            var r = new EndianBinaryReader(new MemoryStream(big.ToArray()), Endianness.Network);
            Assert.Equal((ushort)0x0102, r.ReadUInt16());
            Assert.Equal(0x01020304u, r.ReadUInt32());
            Assert.Equal(1.0f, r.ReadSingle());
            // The zero padding comes back as part of the string and is not trimmed.
            Assert.Equal("Hi\0\0", r.ReadString(4));

            var lr = new EndianBinaryReader(new MemoryStream(little.ToArray()), Endianness.Little);
            Assert.Equal((ushort)0x0102, lr.ReadUInt16());
            Assert.Equal(-2, lr.ReadInt32());
            Assert.Equal(1.0f, lr.ReadSingle());
        }
    }
}
