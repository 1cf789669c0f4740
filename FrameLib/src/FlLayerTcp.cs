/*
 * Models a TCP header as fixed fields followed by a list of options and raw padding bytes. Unpack
 * uses the data-offset nibble to bound how many option bytes it parses, and keeps any bytes left
 * after the option list as padding. Checksums are computed over an IPv4 or IPv6 pseudo-header,
 * then this header, then the given payload layers. FillDynamicFields picks the variant from the
 * type of the IP layer and stores the result in Checksum.
 */
namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Utilities;

    public class FlLayerTcp : FlLayer
    {
        public ushort SourcePort { get; set; }

        public ushort DestinationPort { get; set; }
        
        public uint SequenceNumber { get; set; }

        public uint AcknowledgementNumber { get; set; }

        /// <summary>
        /// Holds the 4-bit data offset in the high nibble and 4 reserved bits in the low nibble;
        /// DataOffset and Reserved each rewrite only their own nibble.
        /// </summary>
        private byte dataOffsetAndReserved;

        public byte DataOffset 
        {
            get
            {
                return (byte)(dataOffsetAndReserved >> 4);
            }
            set
            {
                // Example: setting 5 on a byte of 0x03 gives 0x53. Bits of value above the low
                // four are cut off by the byte cast.
                dataOffsetAndReserved = (byte)((dataOffsetAndReserved & 0xf) | ((value) << 4));
            } 
        }

        public byte Reserved
        {
            get
            {
                return (byte)(dataOffsetAndReserved & 0xf);
            }
            set
            {
                // The & 0xf drops any high bits of value, so this setter cannot change DataOffset.
                dataOffsetAndReserved = (byte)((dataOffsetAndReserved & 0xf0) | ((value)) & 0xf);
            } 
        }

        public TcpFlags Flags { get; set; }

        public ushort WindowSize { get; set; }

        public ushort Checksum { get; set; }

        public ushort UrgentPointer { get; set; }

        public List<FlTcpOptionBase> Options { get; private set; }

        public List<byte> Padding { get; private set; }

        public FlLayerTcp()
        {
            this.Options = new List<FlTcpOptionBase>();
            this.Padding = new List<byte>();
            // 5 words of 4 bytes is the 20-byte header with no options. It has to be raised when
            // options are added, because Pack does not recompute it.
            this.DataOffset = 0x5;
        }

        public FlLayerTcp(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(SourcePort);
            b.Write(DestinationPort);
            b.Write(SequenceNumber);
            b.Write(AcknowledgementNumber);
            b.Write(dataOffsetAndReserved);
            b.Write((byte)Flags);
            b.Write(WindowSize);
            b.Write(Checksum);
            b.Write(UrgentPointer);
            // Options and padding are written exactly as held; their total length should equal
            // DataOffset * 4 - 20 for Unpack to read them back.
            foreach (FlTcpOptionBase option in Options)
            {
                option.Pack(b);
            }

            b.Write(Padding.ToArray()); // Presumably 0s since we have nothing else to put in it...
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            SourcePort = b.ReadUInt16();
            DestinationPort = b.ReadUInt16();
            SequenceNumber = b.ReadUInt32();
            AcknowledgementNumber = b.ReadUInt32();
            dataOffsetAndReserved = b.ReadByte();
            Flags = (TcpFlags)b.ReadByte();
            WindowSize = b.ReadUInt16();
            Checksum = b.ReadUInt16();
            UrgentPointer = b.ReadUInt16();

            // Now parse remaining options with a max length based on dataOffset
            int remainingLength = DataOffset * 4 - 20;
            // Example: DataOffset 8 leaves 32 - 20 = 12 option bytes; a maximum segment size
            // option uses 4, which leaves 8 for the next pass.
            while (remainingLength > 0)
            {
                var opt = FlTcpOptionBase.UnpackOption(b, remainingLength);
                Options.Add(opt);
                remainingLength -= opt.GetLength();
                // End-of-option-list stops parsing; the bytes after it, up to the data offset, are
                // kept as Padding.
                if (opt is FlTcpOptionEndOfOptionList)
                {
                    break;
                }
            }

            // Whatever option bytes remain are read as raw padding; if the loop ended at exactly
            // 0, this reads nothing.
            Padding.AddRange(b.ReadBytes(remainingLength));
        }

        public void FillDynamicFields(FlLayer ipLayer, params FlLayer[] payload)
        {
            // The pseudo-header differs between IPv4 and IPv6, so the IP layer's type selects the
            // calculation.
            if (ipLayer is FlLayerIpv4)
            {
                Checksum = CalculateV4Checksum((FlLayerIpv4)ipLayer, payload);
            }
            else if (ipLayer is FlLayerIpv6)
            {
                Checksum = CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
            }
            else
            {
                throw new InvalidOperationException("Expected a IP layer as input but found none");
            }
        }

        public ushort CalculateV4Checksum(FlLayerIpv4 ipLayer, params FlLayer[] payload)
        {
            ushort cs = 0;
            // Zeroed so the packed header carries a zero checksum field. It is left at 0 here, and
            // FillDynamicFields stores the returned value.
            Checksum = 0;
            MemoryStream strm = new MemoryStream();
            EndianBinaryWriter temp = new EndianBinaryWriter(strm, Endianness.BigEndian);
            ipLayer.Source.Pack(temp);
            ipLayer.Dest.Pack(temp);
            // IPv4 pseudo-header order: source, destination, a zero byte, protocol 6, then the
            // 16-bit length of this header plus payload.
            temp.Write((byte)0);
            temp.Write((byte)6);
            // Example: a 20-byte header with a 100-byte payload writes 120.
            temp.Write((ushort)(GetLength() + payload.Sum((p) => p.GetLength())));
            this.Pack(temp);
            if (payload != null)
            {
                foreach (var fl in payload)
                {
                    fl.Pack(temp);
                }
            }

            temp.Close();
            cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(strm.ToArray());
            return cs;
        }

        public ushort CalculateV6Checksum(FlLayerIpv6 ipLayer, params FlLayer[] payload)
        {
            ushort cs = 0;
            Checksum = 0;
            MemoryStream strm = new MemoryStream();
            EndianBinaryWriter temp = new EndianBinaryWriter(strm, Endianness.BigEndian);
            ipLayer.Header.Source.Pack(temp);
            ipLayer.Header.Destination.Pack(temp);
            // The IPv6 pseudo-header puts a 32-bit length after the two addresses, then three zero
            // bytes and the protocol byte.
            temp.Write((uint)(GetLength() + payload.Sum((p) => p.GetLength())));
            temp.Write(new byte[] { 0x0, 0x0, 0x0, 0x6 }); // The type of upper-layer info ("next header") must be set to the protocol ID of the TCP/UDP layers.
            this.Pack(temp);
            if (payload != null)
            {
                foreach (var fl in payload)
                {
                    fl.Pack(temp);
                }
            }

            temp.Close();
            // The same routine as the IPv4 path is applied to the whole buffer of pseudo-header,
            // header and payload.
            cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(strm.ToArray());
            return cs;
        }
    }
}
