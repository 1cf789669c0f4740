using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with ICMPv6 payloads
    /// </summary>
    public class FlFactoryIcmpV6
    {
        /// <summary>
        /// Creates an ICMP Echo/Ping Request frame
        /// </summary>
        /// <remarks>For the associated response, use <see cref="EchoReply"/> and have the addresses and data swapped</remarks>
        /// <param name="srcMac">Source of the frame</param>
        /// <param name="destMac">Destination of the frame</param>
        /// <param name="srcIp">Source of the packet</param>
        /// <param name="destIp">Destination of the packet</param>
        /// <param name="idNum">Identifies the entity running the echo operation</param>
        /// <param name="seqNum">Unique number for the echo operation indicating either request or reply</param>
        /// <returns></returns>
        public FlFrame EchoRequest(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp, ushort idNum, ushort seqNum)
        {
            // The ICMPv6 layer is attached after Common, so frame.Ipv6.IcmpV6 is unset until each
            // builder assigns it.
            var frame = Common(srcMac, destMac, srcIp, destIp);

            var request = new FlLayerIcmpV6DataEchoRequest(idNum, seqNum);
            var icmp = new FlLayerIcmpV6 { Data = request };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmp);

            // Only the IPv6 part is filled here, not the whole frame, so the Ethernet layer gets
            // no padding.
            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Creates an ICMP Echo/Ping Response frame
        /// </summary>
        /// <remarks>NOT intended to be the response frame for an Echo request. </remarks>
        /// <param name="srcMac">Source of the frame</param>
        /// <param name="destMac">Destination of the frame</param>
        /// <param name="srcIp">Source of the packet</param>
        /// <param name="destIp">Destination of the packet</param>
        /// <param name="idNum">Identifies the entity running the echo operation</param>
        /// <param name="seqNum">Unique number for the echo operation indicating either request or reply</param>
        /// <returns></returns>
        public FlFrame EchoReply(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp, ushort idNum, ushort seqNum)
        {
            var frame = Common(srcMac, destMac, srcIp, destIp);

            var response = new FlLayerIcmpV6DataEchoReply(idNum, seqNum);
            var icmp = new FlLayerIcmpV6 { Data = response };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmp);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Creates a Router Solicitation frame sent to the all-routers multicast address
        /// </summary>
        /// <param name="clientMac">Source of the frame</param>
        /// <param name="clientIp">Source of the RS message</param>
        /// <returns></returns>
        public FlFrame RouterSolicitation(MacAddress clientMac, Ipv6Address clientIp)
        {
            // Fixed all-routers destination: ff02::2 at IPv6 level and the matching 33:33
            // multicast MAC, so the caller passes only its own addresses.
            var frame = Common(clientMac, new MacAddress("3333-0000-0002"), clientIp, new Ipv6Address("ff02::2"));

            // The option carries the client's MAC so a router can answer without first resolving
            // the client's address.
            var optionSourceLinkType = new FlIcmpV6NdSourceAddressOption(clientMac);
            var router = new FlLayerIcmpV6DataNDRouterSolicit();
            router.AddOption(optionSourceLinkType);

            var icmpV6 = new FlLayerIcmpV6 { Data = router };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// An RA message is typically sent in response to an RS message received from a client
        /// </summary>
        /// <param name="serverMac"></param>
        /// <param name="serverIp"></param>
        /// <param name="clientMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public FlFrame RouterAdvertisement(MacAddress serverMac, Ipv6Address serverIp, MacAddress clientMac, Ipv6Address clientIp, Ipv6Address prefix)
        {
            // Sent unicast to the client. The prefix goes out as an on-link /64 that the client may
            // autoconfigure from, valid for 30 days and preferred for 7 (RFC 4861's defaults).
            var frame = Common(serverMac, clientMac, serverIp, clientIp);

            var optionSourceLinkType = new FlIcmpV6NdSourceAddressOption(serverMac);
            var router = new FlLayerIcmpV6DataNDRouterAdvertise();
            router.AddOption(optionSourceLinkType);
            router.AddOption(new FlIcmpV6NdPrefixInfoOption(64, FlIcmpV6OnOff.On, FlIcmpV6OnOff.On, 2592000, 604800, prefix));

            var icmpV6 = new FlLayerIcmpV6 { Data = router };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// An NS message is sent to a client to check if a client has a specific IP address
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="destMac"></param>
        /// <param name="srcAddr"></param>
        /// <param name="destAddr"></param>
        /// <param name="targetAddr"></param>
        /// <returns></returns>
        public FlFrame NeighborSolicitation(MacAddress srcMac, MacAddress destMac, Ipv6Address srcAddr, Ipv6Address destAddr, Ipv6Address targetAddr)
        {
            var frame = Common(srcMac, destMac, srcAddr, destAddr);

            // The target address is carried in the message body and may differ from destAddr.
            var nss = new FlLayerIcmpV6DataNDNeighborSolicit(targetAddr);

            var icmpV6 = new FlLayerIcmpV6 { Data = nss };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// An NS message used to verify that an IP address on the client is unique
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="destAddr"></param>
        /// <param name="targetAddr"></param>
        /// <returns></returns>
        public FlFrame NeighborSolicitationDaD(MacAddress clientMac, Ipv6Address destAddr, Ipv6Address targetAddr)
        {
            // The unspecified source marks a duplicate address check, since the client may not yet
            // own any address. The MAC is the multicast MAC of destAddr, e.g. 33-33-ff-00-00-02 for
            // ff02::1:ff00:2.
            var frame = Common(clientMac, MacAddress.Factory.Ipv6Multicast(destAddr), Ipv6Address.Factory.Unspecified, destAddr);

            var nss = new FlLayerIcmpV6DataNDNeighborSolicit(targetAddr);

            var icmpV6 = new FlLayerIcmpV6 { Data = nss };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// An NA message is typically sent in response to an NS message received from a server
        /// </summary>
        /// <param name="sourceMac"></param>
        /// <param name="destMac"></param>
        /// <param name="sourceIp"></param>
        /// <param name="destIp"></param>
        /// <param name="targetAddr"></param>
        /// <returns></returns>
        public FlFrame NeighborAdvertisement(MacAddress sourceMac, MacAddress destMac, Ipv6Address sourceIp, Ipv6Address destIp, Ipv6Address targetAddr)
        {
            var frame = Common(sourceMac, destMac, sourceIp, destIp);

            // The three flags are Off, On, On, in the order the layer's constructor takes them.
            var nsa = new FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.On, FlIcmpV6OnOff.On, targetAddr);

            //Add option for target link-layer address to response
            var optionTargetLinkType = new FlIcmpV6NdTargetAddressOption(sourceMac);
            // Carries the sender's MAC so the soliciting node learns the link-layer address for
            // targetAddr.
            nsa.AddOption(optionTargetLinkType);

            var icmpV6 = new FlLayerIcmpV6 { Data = nsa };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// An NA message used in response to an NS message during DAD
        /// </summary>
        /// <param name="sourceMac"></param>
        /// <param name="destMac"></param>
        /// <param name="sourceIp"></param>
        /// <param name="destIp"></param>
        /// <param name="targetAddr"></param>
        /// <returns></returns>
        public FlFrame NeighborAdvertisementDaD(MacAddress sourceMac, MacAddress destMac, Ipv6Address sourceIp, Ipv6Address destIp, Ipv6Address targetAddr)
        {
            var frame = Common(sourceMac, destMac, sourceIp, destIp);

            // All three flags are Off here, which is how this answer differs from
            // NeighborAdvertisement.
            var nsa = new FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, targetAddr);

            //Add option for target link-layer address to response
            var optionTargetLinkType = new FlIcmpV6NdTargetAddressOption(sourceMac);
            nsa.AddOption(optionTargetLinkType);

            var icmpV6 = new FlLayerIcmpV6 { Data = nsa };
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpV6);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Hop limit 255 is set for every ICMPv6 frame, since neighbour discovery messages are
        /// required to carry it.
        /// </summary>
        private FlFrame Common(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp)
        {
            var packet = new FlLayerIpv6();
            packet.Header.Source = srcIp;
            packet.Header.Destination = destIp;
            packet.Header.NextType = IpProtocol.IcmpV6;
            packet.Header.HopLimit = 255;

            var frame = new FlFrame();
            frame.Eth.Source = srcMac;
            frame.Eth.Dest = destMac;
            frame.Eth.Type = EthTypes.Ipv6;
            // The Ethernet type and the IPv6 layer must agree; both are set here so no builder can
            // mix them up.
            frame.Ipv6 = new FlFrameIpv6(packet);

            return frame;
        }
    }
}
