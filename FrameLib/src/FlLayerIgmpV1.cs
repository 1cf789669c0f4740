/*
 * Models an IGMPv1 message as a Vat value, a reserved byte, a 16-bit checksum and a group address,
 * packed and unpacked in that order. The checksum is computed over this layer's own packed bytes.
 * GenerateChecksum returns it without changing the object, and FillDynamicFields stores it so the
 * next Pack carries it.
 */
namespace FrameLib
{
    using System.IO;
    using System.Linq;
    using Utilities;

    public class FlLayerIgmpV1 : FlLayer
    {
        /// <summary>
        /// Either 1 on for query or 2 for report
        /// </summary>
        public FlIgmpV1Vat Vat { get; set;}

        public byte Reserved { get; set; }

        public ushort Checksum { get; set; }

        public IpAddress Group { get; set; }

        public FlLayerIgmpV1()
        {
            // Vat and Group are created here because Pack and Unpack call into these objects in
            // place rather than replacing them.
            this.Vat = new FlIgmpV1Vat();            
            this.Group = new IpAddress();
        }

        public FlLayerIgmpV1(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            this.Vat.Pack(b);
            b.Write(this.Reserved);
            b.Write(this.Checksum);
            this.Group.Pack(b);            
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Vat.Unpack(b);            
            this.Reserved = b.ReadByte();
            this.Checksum = b.ReadUInt16();
            this.Group.Unpack(b);            
        }

        public void FillDynamicFields()
        {
            this.Checksum = this.GenerateChecksum();
        }

        public ushort GenerateChecksum()
        {
            ushort packedChecksum = this.Checksum;
            // The checksum field must be zero while packing so the old value does not feed into
            // the new result. It is restored afterwards, leaving the object unchanged.
            this.Checksum = 0;
            MemoryStream strm = new MemoryStream();
            // Big-endian gives network byte order for the bytes the checksum is taken over.
            EndianBinaryWriter temp = new EndianBinaryWriter(strm, Endianness.BigEndian);
            this.Pack(temp);
            temp.Close();
            ushort checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(strm.ToArray());
            this.Checksum = packedChecksum;
            return checksum;
        }
    }
}
