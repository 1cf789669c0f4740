/*
 * Models an 8-byte UDP header and works out its length and checksum from the enclosing IP layer
 * and the layers it carries. FillDynamicFields sets UdpLength before computing the checksum,
 * because both checksum methods write UdpLength into the summed bytes. Each checksum method builds
 * a pseudo-header from the IP addresses, the protocol and UdpLength. It appends this header with
 * Checksum zeroed and every payload layer, then hands the bytes to the shared header checksum
 * routine.
 */
using System.IO;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerUdp : FlLayer
    {
        private static ushort HEADER_FIELD_LENGTH = 8;

        public FlUdpPorts SourcePort { get; set; }
        public FlUdpPorts DestinationPort { get; set; }
        public ushort UdpLength {get; set;}
        public ushort Checksum { get; set; }

        public FlLayerUdp()
        {
        }

        public FlLayerUdp(IEndianBinaryReader b)
        {
            Unpack(b);
        }

        #region Overrides

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((ushort)SourcePort);
            b.Write((ushort)DestinationPort);
            b.Write(UdpLength);
            b.Write(Checksum);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // Casting the ReadInt16 result to ushort keeps all 16 bits, so a port read as -1
            // becomes 65535.
            SourcePort = (FlUdpPorts)(ushort)b.ReadInt16();
            DestinationPort = (FlUdpPorts)(ushort)b.ReadInt16();
            UdpLength = (ushort)b.ReadInt16();
            Checksum = (ushort)b.ReadInt16();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Appropriately set the UDP length and Checksum.
        /// </summary>
        /// <param name="ipLayer"></param>
        /// <param name="payload"></param>
        public void FillDynamicFields(FlLayer ipLayer, params FlLayer[] payload)
        {
            // Only the first payload layer's type decides the length. With IPv4, a non-empty
            // payload whose first layer is not FlLayerBootP leaves UdpLength and Checksum
            // untouched, and an ip layer that is neither IPv4 nor IPv6 changes nothing.
            if (ipLayer is FlLayerIpv4)
            {
                if ((payload != null) && (payload.Length > 0))
                {
                    if (payload[0] is FlLayerBootP)
                    {
                        UdpLength = (ushort)(HEADER_FIELD_LENGTH + ((FlLayerBootP)payload[0]).GetPppoeLength());
                        Checksum = CalculateV4Checksum((FlLayerIpv4)ipLayer, payload);
                    }
                }
                else
                {
                    // With no payload the datagram is just the header, so UdpLength is 8.
                    UdpLength = HEADER_FIELD_LENGTH;
                    Checksum = CalculateV4Checksum((FlLayerIpv4)ipLayer, payload);
                }
            }
            else if (ipLayer is FlLayerIpv6)
            {
                if ((payload != null) && (payload.Length > 0))
                {
                    // A DHCPv6 or relay-agent payload fills its own fields first, so that its
                    // GetLength and the bytes packed for the checksum reflect them.
                    if (payload[0] is FlLayerDhcpV6)
                    {
                        ((FlLayerDhcpV6)payload[0]).FillDynamicFields();
                        UdpLength = (ushort)(HEADER_FIELD_LENGTH + ((FlLayerDhcpV6)payload[0]).GetLength());
                        Checksum = CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                    }
                    else if (payload[0] is FlLayerDhcpV6RelayAgent)
                    {
                        ((FlLayerDhcpV6RelayAgent)payload[0]).FillDynamicFields();
                        UdpLength = (ushort)(HEADER_FIELD_LENGTH + ((FlLayerDhcpV6RelayAgent)payload[0]).GetLength());
                        Checksum = CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                    }
                }
                else
                {
                    UdpLength = HEADER_FIELD_LENGTH;
                    Checksum = CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                }
            }
        }

        public ushort CalculateV4Checksum(FlLayerIpv4 ipLayer, params FlLayer[] payload)
        {
            ushort sum = 0;
            // The property itself is zeroed so the header written below sums with a zero checksum
            // field; called on its own, this method leaves Checksum at zero until the caller
            // stores the returned value.
            Checksum = 0;

            MemoryStream theStream = new MemoryStream();
            EndianBinaryWriter binaryWriter = new EndianBinaryWriter(theStream);

            ipLayer.Source.Pack(binaryWriter);
            ipLayer.Dest.Pack(binaryWriter);
            // A zero byte, the protocol byte and the UDP length complete the IPv4 pseudo-header
            // that comes before the real header.
            binaryWriter.Write((byte)0);
            binaryWriter.Write((byte)FlIpProtocol.Ipv4Udp);
            binaryWriter.Write(UdpLength);

            //Start Actual UDP header
            binaryWriter.Write((ushort)SourcePort);
            binaryWriter.Write((ushort)DestinationPort);
            binaryWriter.Write(UdpLength);
            binaryWriter.Write(Checksum);

            //write the payload
            if (payload != null)
            {
                foreach (FlLayer layer in payload)
                {
                    layer.Pack(binaryWriter);
                }
            }
            binaryWriter.Close();

            sum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(theStream.ToArray());

            return sum;
        }

        public ushort CalculateV6Checksum(FlLayerIpv6 ipLayer, params FlLayer[] payload)
        {
            ushort sum = 0;
            Checksum = 0;

            MemoryStream theStream = new MemoryStream();
            EndianBinaryWriter binaryWriter = new EndianBinaryWriter(theStream);

            ipLayer.Header.Source.Pack(binaryWriter);
            ipLayer.Header.Destination.Pack(binaryWriter);
            // The two pad bytes and the 16-bit UdpLength form a 32-bit length, and three zero
            // bytes plus the next-header value form the last 32-bit word of the IPv6
            // pseudo-header.
            binaryWriter.Write(new byte[2]); //Pad
            binaryWriter.Write(UdpLength);
            binaryWriter.Write(new byte[] { 0, 0, 0, (byte)FlIpProtocol.Ipv6Udp });

            //Start Actual UDP header
            binaryWriter.Write((ushort)SourcePort);
            binaryWriter.Write((ushort)DestinationPort);
            binaryWriter.Write(UdpLength);
            binaryWriter.Write(Checksum);

            //write the payload
            if (payload != null)
            {
                foreach (FlLayer layer in payload)
                {
                    layer.Pack(binaryWriter);
                }
            }

            binaryWriter.Close();

            sum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(theStream.ToArray());

            return sum;
        }

        #endregion
    }
}
