/*
 * Models an IGMPv2 message: a type byte, a max response time byte, a 16-bit checksum and a group
 * address. GenerateChecksum packs this layer into a big-endian buffer with the checksum zeroed,
 * passes the bytes to CalculateIpV4HeaderChecksum and then restores the stored checksum.
 * FillDynamicFields writes the result back so a later Pack carries it.
 */
namespace FrameLib
{
    using System;
    using System.IO;
    using System.Linq;
    using Utilities;

    public class FlLayerIgmpV2 : FlLayer
    {
        public FlIgmpV2Type Type { get; set; }

        public byte MaxResponseTime { get; set; }

        public ushort Checksum { get; set; }

        public IpAddress Group { get; set; }

        public FlLayerIgmpV2()
        {
            // Only Group needs creating, because Unpack fills it in place; Type and the byte
            // fields start at zero.
            this.Group = new IpAddress();
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)this.Type);
            b.Write(this.MaxResponseTime);
            b.Write(this.Checksum);
            this.Group.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Type = (FlIgmpV2Type)b.ReadByte();
            this.MaxResponseTime= b.ReadByte();
            this.Checksum = b.ReadUInt16();
            this.Group.Unpack(b);            
        }

        public void FillDynamicFields()
        {
            this.Checksum = this.GenerateChecksum();
        }

        public ushort GenerateChecksum()
        {
            // Saving and restoring keeps the method free of side effects, so two calls in a row
            // give the same result.
            ushort packedChecksum = this.Checksum;
            this.Checksum = 0;
            MemoryStream strm = new MemoryStream();
            EndianBinaryWriter temp = new EndianBinaryWriter(strm, Endianness.BigEndian);
            this.Pack(temp);
            temp.Close();
            ushort checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(strm.ToArray());
            this.Checksum = packedChecksum;
            return checksum;
        }
    }
}
