/*
 * Builds a complete test frame from an Ethernet-plus-five-tuple description. The five-tuple's
 * address family picks the IPv4 or IPv6 path, each Load step attaches one layer to an FlFrame, and
 * a transport layer is added when requested. After the length is set, the frame's own
 * FillDynamicFields runs, and then the factory recomputes IPv4 length and checksum and the TCP or
 * UDP fields from the serialized frame. Those last steps therefore depend on the final frame size.
 * A protocol with no builder raises NotImplementedException when layer 4 is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class stores some frame construction methods.
    /// </summary>
    public class FrameFactory
    {
        /// <summary>
        /// This constructs a frame based on the inputs. The input data should represent a complete five tuple. The method fills in
        /// the remaining header information with some default values.
        /// </summary>
        public static FlFrame ConstructFrame(FlEthAndFiveTuple elements, byte dscp = 0, int frameLength = 80, bool isLayer4Loaded = true)
        {
            // Get Protocol from layer 4
            var protocol = (IpProtocol)elements.FiveTuple.Protocol;

            FlFrame frame = new FlFrame();

            // IsIpv6 decides both the ethertype and which IP layer is built. The same protocol
            // byte becomes either the IPv4 Protocol field or the IPv6 NextType.
            if (elements.FiveTuple.IsIpv6)
            {
                LoadLayer2Data(frame, elements.SourceMac, elements.DestMac, elements.Vlans, true);
                LoadLayer3Data(frame, protocol, dscp, elements.FiveTuple.SourceIpv6, elements.FiveTuple.DestIpv6);
            }
            else
            {
                LoadLayer2Data(frame, elements.SourceMac, elements.DestMac, elements.Vlans);
                LoadLayer3Data(frame, protocol, dscp, elements.FiveTuple.SourceIp, elements.FiveTuple.DestIp);
            }

            // When isLayer4Loaded is false, no transport layer is attached and the protocol only
            // appears in the IP header, so any protocol value is accepted.
            if (isLayer4Loaded)
            {
                LoadLayer4Data(frame, protocol, elements.FiveTuple.SourcePort, elements.FiveTuple.DestPort);
            }

            // The later length and checksum steps serialize the frame, so they see whatever size
            // SetLength produces. Running them before this call would compute values for a
            // different size.
            frame.SetLength(frameLength);
            frame.FillDynamicFields();
            // Layer 3 runs first because the TCP step reads TotalLength and both transport
            // checksums use the IPv4 header.
            FillLayer3DynamicFields(frame);
            FillLayer4DynamicFields(frame);
            return frame;
        }

        /// <summary>
        /// isIpv6 only selects the ethertype. The VLAN tags are appended in list order and stay the
        /// caller's objects; a null or empty list adds nothing.
        /// </summary>
        private static void LoadLayer2Data(FlFrame frame, MacAddress sourceMac, MacAddress destMac, List<FlEthVlan> vlans,
            bool isIpv6 = false)
        {
            frame.Eth.Source = sourceMac;
            frame.Eth.Dest = destMac;
            if (isIpv6)
                frame.Eth.Type = EthTypes.Ipv6;
            else
                frame.Eth.Type = EthTypes.Ipv4;

            if (vlans != null && vlans.Any())
            {
                frame.Eth.Vlans.AddRange(vlans);
            }
        }

        private static void LoadLayer3Data(FlFrame frame, IpProtocol protocol, byte dscp, IpAddress sourceIp, IpAddress destIp)
        {
            // The overload is chosen by the address type, so IPv4 addresses fill frame.Ipv4 and
            // IPv6 addresses fill frame.Ipv6.
            frame.Ipv4 = GetIpLayer(protocol, dscp, sourceIp, destIp);
        }

        private static void LoadLayer3Data(FlFrame frame, IpProtocol protocol, byte dscp, Ipv6Address sourceIp,
            Ipv6Address destIp)
        {
            frame.Ipv6 = GetIpLayer(protocol, dscp, sourceIp, destIp);
        }

        private static FlFrameIpv4 GetIpLayer(IpProtocol protocol, byte dscp, IpAddress sourceIp,
            IpAddress destIp)
        {
            var ipLayer = new FlLayerIpv4();
            ipLayer.Source = sourceIp;
            ipLayer.Dest = destIp;
            ipLayer.Protocol = protocol;
            // The DSCP setter shifts into the top six TOS bits, so values above 63 lose bits, e.g.
            // 64 stores 0.
            ipLayer.Tos.Dscp = dscp;
            ipLayer.TimeToLive = 100; //100 hops

            return new FlFrameIpv4(ipLayer);
        }

        private static FlFrameIpv6 GetIpLayer(IpProtocol protocol, byte dscp, Ipv6Address sourceIp,
            Ipv6Address destIp)
        {
            var ipLayer = new FlLayerIpv6();
            ipLayer.Header.Source = sourceIp;
            ipLayer.Header.Destination = destIp;
            ipLayer.Header.NextType = protocol;
            // In IPv6 the DSCP is masked to six bits of the traffic class and the ECN bits are
            // kept.
            ipLayer.Header.Dscp = dscp;
            ipLayer.Header.HopLimit = 100; //100 hops

            return new FlFrameIpv6(ipLayer);
        }

        private static void LoadLayer4Data(FlFrame frame, IpProtocol protocol, ushort sourcePort, ushort destPort)
        {
            // The branch is chosen by the IP layer the frame carries. ICMP is built only for IPv4,
            // and a frame with neither IP layer gets no transport layer.
            if (frame.HasLayers(typeof(FlLayerIpv4)))
            {
                switch (protocol)
                {
                    case IpProtocol.Tcp: //TCP
                        frame.Ipv4.Tcp = GetTcpLayer(sourcePort, destPort);
                        break;
                    case IpProtocol.Udp: //UDP
                        frame.Ipv4.Udp = GetUdpLayer(sourcePort, destPort);
                        break;
                    case IpProtocol.Icmp: //ICMP
                        frame.Ipv4.IcmpV4 = GetIcmpDataEchoLayer();
                        break;
                    default:
                        throw new NotImplementedException("Construction of " + protocol + " frame is not implemented!");
                }
            }
            else if (frame.HasLayers(typeof(FlLayerIpv6)))
            {
                switch (protocol)
                {
                    case IpProtocol.Tcp: //TCP
                        frame.Ipv6.Tcp = GetTcpLayer(sourcePort, destPort);
                        break;
                    case IpProtocol.Udp: //UDP
                        frame.Ipv6.Udp = GetUdpLayer(sourcePort, destPort);
                        break;
                    default:
                        throw new NotImplementedException("Construction of " + protocol + " frame is not implemented!");
                }
                
            }
        }

        private static FlFrameUdp GetUdpLayer(ushort sourcePort, ushort destPort)
        {
            var udpLayer = new FlLayerUdp();
            // Raw port numbers are cast to the FlUdpPorts enum; C# allows values that have no
            // named member.
            udpLayer.SourcePort = (FlUdpPorts)sourcePort;
            udpLayer.DestinationPort = (FlUdpPorts)destPort;

            return new FlFrameUdp(udpLayer);
        }

        private static FlFrameTcp GetTcpLayer(ushort sourcePort, ushort destPort)
        {
            var tcpLayer = new FlLayerTcp();
            tcpLayer.SourcePort = sourcePort;
            tcpLayer.DestinationPort = destPort;
            // The sequence number, acknowledgement number, flags and window are fixed, so every
            // generated TCP frame carries the same values.
            tcpLayer.SequenceNumber = 51914;
            tcpLayer.AcknowledgementNumber = 53456;
            tcpLayer.Flags = TcpFlags.ACK;
            tcpLayer.WindowSize = 1536;

            return new FlFrameTcp(tcpLayer);
        }

        private static FlFrameIcmpV4 GetIcmpDataEchoLayer()
        {
            var icmpLayer = new FlLayerIcmpV4();
            icmpLayer.Data = new FlLayerIcmpV4DataEcho(0, 10, new byte[30]);

            return new FlFrameIcmpV4(icmpLayer);
        }

        private static void FillLayer3DynamicFields(FlFrame frame)
        {
            if (frame.Ipv4 != null)
            {
                // TotalLength is the whole serialized frame minus the Ethernet layer, so it
                // includes any padding, e.g. an 80-byte frame with a 14-byte Ethernet layer gives
                // 66.
                frame.Ipv4.Ipv4.TotalLength = (UInt16)(frame.ToBytes().Length - frame.Eth.GetLength());
                // The checksum is computed after TotalLength because the length is part of the
                // summed header.
                frame.Ipv4.Ipv4.Checksum = frame.Ipv4.Ipv4.GenerateChecksum();
            }
        }

        private static void FillLayer4DynamicFields(FlFrame frame)
        {
            // UDP gets its length and checksum here, and TCP over IPv4 its checksum: the IPv4
            // length counts the zero padding, so the TCP segment the receiver checks includes it.
            // ICMP keeps what FillDynamicFields left (zero padding does not change its sum).
            if (frame.Ipv4 != null && frame.Ipv4.Tcp != null)
            {
                var tcp = frame.Ipv4.Tcp.Tcp;
                // The padding is what the IP length counts beyond the two headers, e.g. 66 - 20 -
                // 20 = 26 zero bytes.
                int padding = frame.Ipv4.Ipv4.TotalLength - frame.Ipv4.Ipv4.GetLength() - tcp.GetLength();
                tcp.Checksum = tcp.CalculateV4Checksum(frame.Ipv4.Ipv4, new FlLayerZeroPadding(padding));
            }
            // The IPv4 branch is tried first; a UDP frame with neither IP layer changes nothing.
            if (frame.HasLayers(typeof(FlLayerUdp)))
            {
                if (frame.HasLayers(typeof(FlLayerIpv4)))
                {
                    // The UDP length is the frame bytes minus the Ethernet and IP layers, padding
                    // included, e.g. 80 - 14 - 20 = 46.
                    frame.Ipv4.Udp.Udp.UdpLength =
                        (ushort)(frame.ToBytes().Length - frame.Eth.GetLength() - frame.Ipv4.Ipv4.GetLength());
                    frame.Ipv4.Udp.Udp.Checksum = frame.Ipv4.Udp.Udp.CalculateV4Checksum(frame.Ipv4.Ipv4);
                }
                else if (frame.HasLayers(typeof(FlLayerIpv6)))
                {
                    frame.Ipv6.Udp.Udp.UdpLength =
                        (ushort)(frame.ToBytes().Length - frame.Eth.GetLength() - frame.Ipv6.Ipv6.GetLength());
                    // The IPv6 payload length is set only on this UDP path; with TCP or no
                    // transport layer, the header keeps what earlier steps left.
                    frame.Ipv6.Ipv6.Header.PayloadLength = frame.Ipv6.Udp.Udp.UdpLength;
                    
                    // The checksum is computed last, after both lengths it covers have been
                    // written.
                    frame.Ipv6.Udp.Udp.Checksum = frame.Ipv6.Udp.Udp.CalculateV6Checksum(frame.Ipv6.Ipv6);
                }
            }
        }

        /// <summary>
        /// Zero bytes after the TCP header that the IP length counts as segment data.
        /// </summary>
        private class FlLayerZeroPadding : FlLayer
        {
            /// <summary>
            /// The number of zero bytes written; it is used only for the TCP checksum.
            /// </summary>
            private readonly int count;

            /// <summary>
            /// A negative count makes new byte[count] throw OverflowException when the layer is
            /// packed.
            /// </summary>
            public FlLayerZeroPadding(int count)
            {
                this.count = count;
            }

            /// <summary>
            /// Only Pack is overridden, so unpacking this layer would hit the base
            /// NotImplementedException.
            /// </summary>
            public override void Pack(IEndianBinaryWriter b)
            {
                b.Write(new byte[count]);
            }
        }
    }
}
