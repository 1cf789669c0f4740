/*
 * Holds a UDP header and an optional BootP, DHCPv6 or DHCPv6 relay payload, chosen on parse from
 * the destination port alone. The three typed properties share the one Payload slot.
 * FillDynamicFields fills the payload first, then hands the UDP layer the parent IP header along
 * with the payload layers. For the DHCPv6 ports, the first payload byte is peeked to tell ordinary
 * client/server messages apart from relay messages.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameUdp : FlFrameBase
    {
        public FlLayerUdp Udp { get { return layer as FlLayerUdp; } }

        public FlFrameDhcpV6 DhcpV6
        {
            get 
            {
                // Returns null unless the payload is an FlFrameDhcpV6.
                return Payload != null && Payload is FlFrameDhcpV6 ? Payload as FlFrameDhcpV6 : null;
            }
            set { Payload = value; }
        }

        public FlFrameBootP BootP
        {
            get { return Payload != null && Payload is FlFrameBootP ? Payload as FlFrameBootP : null; }
            set { Payload = value; }
        }

        public FlFrameDhcpV6Relay DhcpV6RelayAgent
        {
            get { return Payload != null && Payload is FlFrameDhcpV6Relay ? Payload as FlFrameDhcpV6Relay : null; }
            set { Payload = value; }
        }
        
        public FlFrameUdp() { layer = new FlLayerUdp(); }
        
        public FlFrameUdp(FlLayerUdp udpLayer) { layer = udpLayer; }

        public FlFrameUdp(IEndianBinaryReader b) : this() { Unpack(b); }

        /// <summary>
        /// UDP text, a newline, then the payload's text, or an empty string when there is no
        /// payload.
        /// </summary>
        public override string ToString() 
        {
            var payString = Payload == null ? "" : Payload.ToString();
            return Udp.ToString() + "\n" + payString ;
        }

        public override void FillDynamicFields()
        {
            if (Payload != null)
                Payload.FillDynamicFields();
            // Without an IPv4 or IPv6 parent, e.g. a UDP frame built on its own, the UDP layer is
            // not filled at all.
            if (Parent is FlFrameIpv4)
                Udp.FillDynamicFields(((FlFrameIpv4)Parent).Ipv4, GetPayloads());
            else if (Parent is FlFrameIpv6)
                Udp.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6, GetPayloads());

        }

        /// <summary>
        /// Header first, then the payload into the same writer.
        /// </summary>
        internal override void Pack(IEndianBinaryWriter b) 
        { 
            Udp.Pack(b);
            if (Payload != null)
                Payload.Pack(b);
        }

        /// <summary>
        /// No try/catch here: a read error propagates to the enclosing IP frame's Unpack, which can
        /// rewind to after the IP header.
        /// </summary>
        internal override void Unpack(IEndianBinaryReader b)
        {
            Udp.Unpack(b);

            // The source port is never checked; any other destination port leaves no payload and
            // the remaining bytes unread.
            switch (Udp.DestinationPort)
            {
                case (FlUdpPorts.BootPClient):
                case (FlUdpPorts.BootPServer):
                    BootP = new FlFrameBootP(b);
                    break;                

                case (FlUdpPorts.DhcpV6Server):
                case (FlUdpPorts.DhcpV6Client):
                    // Peeks the DHCPv6 message type; any other value leaves no payload.
                    var dhcpPeekByte = (FlDhcpV6MessageTypes)b.ReadByte();
                    switch (dhcpPeekByte)
                    {
                        case (FlDhcpV6MessageTypes.SolicitMessage):
                        case (FlDhcpV6MessageTypes.AdvertiseMessage):
                        case (FlDhcpV6MessageTypes.RequestMessage):
                        case (FlDhcpV6MessageTypes.ConfirmMessage):
                        case (FlDhcpV6MessageTypes.RenewMessage):
                        case (FlDhcpV6MessageTypes.RebindMessage):
                        case (FlDhcpV6MessageTypes.ReplyMessage):
                        case (FlDhcpV6MessageTypes.ReleaseMessage):
                        case (FlDhcpV6MessageTypes.DeclineMessage):
                        case (FlDhcpV6MessageTypes.ReconfigureMessage):
                        case (FlDhcpV6MessageTypes.InformationRequestMessage):
                            // Steps back over the peeked type byte so the DHCPv6 frame reads the
                            // message from its start.
                            b.BaseStream.Position -= 1;
                            DhcpV6 = new FlFrameDhcpV6(b); 
                            break;
                        case (FlDhcpV6MessageTypes.RelayForwardMessage):
                        case (FlDhcpV6MessageTypes.RelayReplyMessage):
                            // Steps back over the peeked byte so the relay frame parses from its
                            // message type.
                            b.BaseStream.Position -= 1;
                            DhcpV6RelayAgent = new FlFrameDhcpV6Relay(b);
                            break;
                        default:
                            // Not DHCPv6: give the byte back so it stays with the unparsed rest.
                            b.BaseStream.Position -= 1;
                            break;
                    }
                    break;
            }         
        }       
       
    }
}
