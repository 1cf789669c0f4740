/*
 * Models the fixed IPv6 header. Its first 32-bit word packs the version, traffic class and flow
 * label, and the payload length, next header, hop limit and two addresses follow it. The traffic
 * class has two overlapping views over the same eight bits: precedence plus flags, or DSCP plus
 * ECN. Pack and Unpack handle the fields in wire order, and Unpack reads into the existing address
 * objects.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIpv6Header : IEndianPackable
    {
        //Version
        //4 bits of version, 8 bits of traffic class, and 20 bits flow label.
        private UInt32 header = 0x60000000;
        /// <summary>
        /// The default word 0x60000000 reads as version 6 with a zero traffic class and a zero flow
        /// label.
        /// </summary>
        public Byte Version { get { return (byte)(header >> 28); } set { header = (header & 0x0FFFFFFF) | (UInt32)((Byte)(value) << 28); } }
        public Byte TrafficClassPri { get { return (byte)((header >> 25) & 7); } set { header = (header & ~(UInt32)0x0E000000) | ((UInt32)value << 25 & 0x0E000000); } }
        public TosFlags TrafficClassFlags { get { return (TosFlags)(Byte)(header >> 20 & 0x1F); } set { header = (header & ~(UInt32)0x01F00000) | ((UInt32)(Byte)value << 20 & 0x01F00000); } }
        /// <summary>
        /// DSCP occupies bits 22 to 27, e.g. setting 46 puts 0x0B800000 in the word, and
        /// TrafficClassPri then reads 5.
        /// </summary>
        public Byte Dscp { get { return (byte)((header >> 22) & 0x3F); } set { header = (header & ~(UInt32)0x0FC00000) | ((UInt32)value << 22 & 0x0FC00000); } }
        public IpEcn Ecn { get { return (IpEcn)(Byte)(header >> 20 & 0x03); } set { header = (header & ~(UInt32)0x00300000) | ((UInt32)(Byte)value << 20 & 0x00300000); } }
        /// <summary>
        /// The flow label is 20 bits, and larger values are masked, e.g. 0x100001 stores 1.
        /// </summary>
        public UInt32 FlowLabel { get { return (UInt32)(header & 0x000FFFFF); } set { header = (header & 0xFFF00000) | ((UInt32)value & 0x000FFFFF); } }

        // Payload length
        // 16-bit, Length in bytes of the remaining ip layers and payload
        public UInt16 PayloadLength { get; set; }

        // Next type is basically protocol, top 4 have the same code values
        public IpProtocol NextType { get; set; }

        // Time to live, is essentially zero after this many hops
        public Byte HopLimit { get; set; }

        // Source address
        public Ipv6Address Source = new Ipv6Address();

        // Destination address
        public Ipv6Address Destination = new Ipv6Address();

        #region Constructors
        public FlIpv6Header()
            :
            base()
        {
            // A new header starts with a hop limit of 1; the other fields keep their defaults
            // until set.
            HopLimit = 1;
            Source = new Ipv6Address();
            Destination = new Ipv6Address();
        }

        public FlIpv6Header(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(header);
            b.Write(PayloadLength);
            b.Write((Byte)NextType);
            b.Write(HopLimit);
            Source.Pack(b);
            Destination.Pack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            // All 32 bits are read at once, so version, traffic class and flow label are replaced
            // together.
            header = b.ReadUInt32();
            PayloadLength = b.ReadUInt16();
            NextType = (IpProtocol)b.ReadByte();
            HopLimit = b.ReadByte();
            Source.Unpack(b);
            Destination.Unpack(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
