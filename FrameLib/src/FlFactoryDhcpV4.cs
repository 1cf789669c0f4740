/*
 * Builds complete Ethernet, IPv4 and UDP frames that carry DHCPv4 messages for each step of a
 * lease exchange: discover, offer, request, renew, ack, nak, decline, release and inform. Every
 * public method first calls Common to build the address and port layers. It then fills a BootP
 * layer with an opcode, the transaction id, the address fields and an ordered option list that
 * ends with a stop byte. It attaches that layer under the frame's UDP layer and only then calls
 * FillDynamicFields on the IPv4 layer. The factory keeps no state between calls, so one instance
 * can build any number of frames.
 */
using Utilities;

namespace FrameLib
{
    public class FlFactoryDhcpV4
    {
        /// <summary>
        /// Time in seconds: 43200 is 12 × 3600, which is half of DefaultLeaseTime. Callers pass it
        /// in as renewTime to Offer, Ack or AckBcst.
        /// </summary>
        public const uint DefaultRenewTime = 43200;  //12 hours
        /// <summary>
        /// Time in seconds: 86400 is 24 × 60 × 60. Callers pass it in as leaseTime to Offer, Ack or
        /// AckBcst.
        /// </summary>
        public const uint DefaultLeaseTime = 86400;  //24 hours

        /// <summary>
        /// The client has no address yet, so the source IP is IpAddress.Default and both the MAC
        /// and IP destinations are broadcast. The caller picks xid, and replies built by this
        /// factory copy back whatever xid they are given.
        /// </summary>
        public FlFrame Discovery(MacAddress clientMac, uint xid)
        {
            FlFrame frame = Common(clientMac,
                                   MacAddress.Factory.Broadcast,
                                   IpAddress.Default,
                                   IpAddress.GetIpAddress(IpAddressType.Broadcast),
                                   FlUdpPorts.Dhcpv4Client,
                                   FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Discover));
            // The stop byte ends the option list, so it is added last here and in every other
            // method. Any option added after it would follow the terminator.
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            // Called only after the BootP payload is attached, so whatever this derives from the
            // IPv4 layer sees the whole frame; calling it earlier would leave out the DHCP
            // payload.
            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// The server sends from its own MAC and IP but to broadcast MAC and IP, because the client
        /// does not hold clientIp yet. The offered address goes in YiAddr and the server's own
        /// address in SiAddr.
        /// </summary>
        public FlFrame Offer(MacAddress clientMac,
                             MacAddress serverMac,
                             IpAddress clientIp,
                             IpAddress serverIp,
                             IpAddress subnetMask,
                             uint renewTime,
                             uint leaseTime,
                             uint xid)
        {
            FlFrame frame = Common(serverMac,
                                   MacAddress.Factory.Broadcast,
                                   serverIp,
                                   IpAddress.GetIpAddress(IpAddressType.Broadcast),
                                   FlUdpPorts.Dhcpv4Server,
                                   FlUdpPorts.Dhcpv4Client);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootReply;
            bootP.YiAddr = clientIp;
            bootP.SiAddr = serverIp;
            bootP.Xid = xid;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Offer));
            // Both times go out in seconds as given, with no check on them. For example, passing
            // DefaultRenewTime (43200) and DefaultLeaseTime (86400) gives a 12-hour renew and a
            // 24-hour lease.
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.RenewTime, renewTime));
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.LeaseTime, leaseTime));
            // Offer is the only message here that carries a subnet mask option; Ack and AckBcst
            // send only the two times.
            bootP.AddOption(new FlBootpAddressOption(FlBootpOptionType.SubnetMask, subnetMask));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Sent like Discovery from an unset source to broadcast, but clientIp goes in CiAddr. The
        /// server identifier option carries serverIp to name which server's offer is being taken.
        /// </summary>
        public FlFrame Request(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            FlFrame frame = Common(clientMac,
                                   MacAddress.Broadcast,
                                   IpAddress.Default,
                                   IpAddress.Broadcast,
                                   FlUdpPorts.Dhcpv4Client,
                                   FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.CiAddr = clientIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Request));
            bootP.AddOption(new FlBootpAddressOption(FlBootpOptionType.DHCPServerID, serverIp));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Unlike Request, this is unicast: the client already holds clientIp, so Common gets the
        /// server's MAC and IP directly as destinations.
        /// </summary>
        public FlFrame RenewRequest(MacAddress clientMac,
                                    MacAddress serverMac,
                                    IpAddress clientIp,
                                    IpAddress serverIp,
                                    uint xid)
        {
            FlFrame frame = Common(clientMac, serverMac, clientIp, serverIp,
                                   FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.CiAddr = clientIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Request));
            // A raw list of four option codes asking the server to return those options, followed
            // by a client identifier built from the client's MAC.
            bootP.AddOption(new FlBootpByteArrayOption(FlBootpOptionType.ParamRequest, new byte[] {1,3,58,59}));
            bootP.AddOption(new FlBootpClientIdOption(clientMac));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Unicast from the server to the client's MAC and clientIp. The payload matches AckBcst;
        /// only the addresses passed to Common differ.
        /// </summary>
        public FlFrame Ack(MacAddress clientMac,
                           MacAddress serverMac,
                           IpAddress clientIp,
                           IpAddress serverIp,
                           uint renewTime,
                           uint leaseTime,
                           uint xid)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                                   FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootReply;
            bootP.Xid = xid;
            bootP.YiAddr = clientIp;
            bootP.SiAddr = serverIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Ack));
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.RenewTime, renewTime));
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.LeaseTime, leaseTime));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Same BootP payload as Ack, but sent to broadcast MAC and IP from the server. This suits
        /// a client that is not yet reachable at clientIp.
        /// </summary>
        public FlFrame AckBcst(MacAddress clientMac,
                           MacAddress serverMac,
                           IpAddress clientIp,
                           IpAddress serverIp,
                           uint renewTime,
                           uint leaseTime,
                           uint xid)
        {
            FlFrame frame = Common(serverMac, MacAddress.Factory.Broadcast, serverIp, IpAddress.GetIpAddress(IpAddressType.Broadcast),
                                   FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootReply;
            bootP.Xid = xid;
            bootP.YiAddr = clientIp;
            bootP.SiAddr = serverIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Ack));
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.RenewTime, renewTime));
            bootP.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.LeaseTime, leaseTime));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Client-to-server unicast that uses clientIp as both the IP source and CiAddr. It carries
        /// no options besides the message type.
        /// </summary>
        public FlFrame Decline(MacAddress clientMac,
                               MacAddress serverMac,
                               IpAddress clientIp,
                               IpAddress serverIp,
                               uint xid)
        {
            FlFrame frame = Common(clientMac, serverMac, clientIp, serverIp,
                                   FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.CiAddr = clientIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Decline));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Server-to-client unicast, addressed like Ack. It puts clientIp in YiAddr and carries
        /// only the message type option, with no lease times.
        /// </summary>
        public FlFrame Nak(MacAddress clientMac,
                           MacAddress serverMac,
                           IpAddress clientIp,
                           IpAddress serverIp,
                           uint xid)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                                   FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootReply;
            bootP.Xid = xid;
            bootP.YiAddr = clientIp;
            bootP.SiAddr = serverIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Nak));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Client-to-server unicast giving up clientIp. The options run in this order: message
        /// type, client identifier from the MAC, server identifier from serverIp, then the stop
        /// byte.
        /// </summary>
        public FlFrame Release(MacAddress clientMac,
                               MacAddress serverMac,
                               IpAddress clientIp,
                               IpAddress serverIp,
                               uint xid)
        {
            FlFrame frame = Common(clientMac, serverMac, clientIp, serverIp,
                                   FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.CiAddr = clientIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Release));
            bootP.AddOption(new FlBootpClientIdOption(clientMac));
            bootP.AddOption(new FlBootpDhcpServerIdOption(serverIp));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        public FlFrame Inform(MacAddress clientMac,
                              MacAddress serverMac,
                              IpAddress clientIp,
                              IpAddress serverIp,
                              uint xid)
        {
            FlFrame frame = Common(clientMac, serverMac, clientIp, serverIp,
                                   FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP bootP = new FlLayerBootP();
            bootP.OpCode = FlBootpOpCodes.BootRequest;
            bootP.Xid = xid;
            bootP.YiAddr = new IpAddress("0.0.0.0");
            bootP.CiAddr = clientIp;
            bootP.ChAddr = clientMac;
            bootP.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Inform));
            bootP.AddOption(new FlBootpClientIdOption(clientMac));
            bootP.AddOption(new FlBootpStopByteOption());

            frame.Ipv4.Udp.BootP = new FlFrameBootP(bootP);

            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        /// <summary>
        /// Builds the Ethernet header with the IPv4 type, an IPv4 layer that marks UDP as its
        /// protocol, and a UDP layer with the given ports nested under it. The UDP payload is left
        /// empty and dynamic fields are not filled, so each caller must attach BootP and then call
        /// FillDynamicFields.
        /// </summary>
        private FlFrame Common(MacAddress srcMac, MacAddress destMac, IpAddress srcIp, IpAddress destIp,
                               FlUdpPorts srcPort, FlUdpPorts destPort)
        {
            FlLayerIpv4 ipv4 = new FlLayerIpv4();
            ipv4.Source = srcIp;
            ipv4.Dest = destIp;
            ipv4.Protocol = IpProtocol.Udp;

            FlLayerUdp udp = new FlLayerUdp();
            udp.SourcePort = srcPort;
            udp.DestinationPort = destPort;

            FlFrame frame = new FlFrame();
            frame.Eth.Source = srcMac;
            frame.Eth.Dest = destMac;
            frame.Eth.Type = EthTypes.Ipv4;
            // The UDP wrapper must be set on the IPv4 wrapper created here. Callers later reach it
            // through frame.Ipv4.Udp to attach the BootP layer.
            frame.Ipv4 = new FlFrameIpv4(ipv4);
            frame.Ipv4.Udp = new FlFrameUdp(udp);

            return frame;
        }
    }
}
