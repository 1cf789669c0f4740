using System;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Simulates some Dhcpv6 Client and Server Tasks with different options
    /// Pay attention with ClassNames!
    /// </summary>
    public class FlFactoryDhcpV6
    {
        /// <summary> Hardware type used in Duid-LL options when none is given (Ethernet) </summary>
        private const ushort DefaultHardwareType = 1;

        /// <summary>
        /// Backing field for PreferredLifetime; it is written only through the property setter,
        /// which also derives T1 and T2.
        /// </summary>
        private uint preferredLifetime;
        /// <summary> Default T1 in UInt32 seconds </summary>
        public uint DefaultT1 { get; set; }
        /// <summary> Default T2 in UInt32 seconds </summary>
        public uint DefaultT2 { get; set; }
        /// <summary> Default Preferred Lifetime in UInt32 seconds. Here 43200 (12 hours) </summary>
        public uint DefaultPreferredLifetime { get; private set; }
        /// <summary> Default Valid Lifetime in UInt32 seconds. Here 86400 (24 hours) </summary>
        public uint DefaultValidLifetime { get; private set; }
        /// <summary> Preferred Lifeitme in UInt32 seconds. Setting this before ValidLifetime 
        ///           would set the T1, T2 according to [draft-ietf-dhc-dhcpv6-bis-19, ch18.2]
        ///           Initial value is DefaultPreferredLifetime (12 hours) </summary>
        public uint PreferredLifetime
        {
            get { return preferredLifetime; }
            set
            {
                preferredLifetime = value;
                // T1 and T2 follow every write of the preferred lifetime, so any value put into
                // DefaultT1 or DefaultT2 earlier is overwritten here. Set the preferred lifetime
                // first and T1 or T2 afterwards if they must differ from these ratios. The double
                // product is truncated by the cast toward zero; with 43200 seconds T1 becomes
                // 21600 and T2 becomes 34560, and with 43201 seconds T1 becomes 21600 because
                // 21600.5 loses its fraction.
                DefaultT1 = (uint)(preferredLifetime * 0.5);
                // T2 is 0.8 of the preferred lifetime, so for any preferred lifetime T1 never
                // exceeds T2.
                DefaultT2 = (uint)(preferredLifetime * 0.8);
            }
        }
        /// <summary> Valid Lifetime in UInt32 seconds. Initial value is DefaultValidLifetime (24 hours) </summary>
        public uint ValidLifetime { get; set; }
        /// <summary> Media Access Control (MAC) address of IPv6 Neighbor Discovery </summary>
        private MacAddress NeighborDiscMac { get { return new MacAddress("3333-0001-0002"); } }
        /// <summary> Link-Local Multicast Address of All Agents </summary>
        private Ipv6Address AllAgentsServers { get { return new Ipv6Address("FF02::1:2"); } }
        /// <summary> Site-Local Multicast Address of All Servers </summary>
        private Ipv6Address AllServers { get { return new Ipv6Address("FF05::1:3"); } }
        /// <summary> DHCPv6 Address type of IA Options. Initial value: FlFactoryDhcpV6IaType.Address </summary>
        public FlFactoryDhcpV6IaType IaType { get; set; }

        /// <summary>
        /// Sets the defaults every frame builder reads: lifetimes, T1, T2 and the IA kind.
        /// </summary>
        public FlFactoryDhcpV6() 
        {
            // The default must be assigned before PreferredLifetime below, because that setter
            // derives DefaultT1 and DefaultT2 from the value it receives.
            DefaultPreferredLifetime = 43200;
            DefaultValidLifetime = 86400;
            // Goes through the setter so T1 and T2 start at 21600 and 34560 seconds; assigning the
            // backing field directly would leave them at zero.
            PreferredLifetime = DefaultPreferredLifetime;
            ValidLifetime = DefaultValidLifetime;
            // Every frame with an IA option builds IA_NA with IA Address options unless a caller
            // changes IaType before building.
            IaType = FlFactoryDhcpV6IaType.Address;
        }
        /// <summary> Solicit Type </summary>
        /// <param name="clientMac">Source MAC Address (must be unicast)</param>
        /// <param name="clientIp">Source Ipv6 Address</param>
        /// <param name="addrCount">Number of Addresses in IA_NA Option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="timeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Solicit(MacAddress clientMac, Ipv6Address clientIp, byte addrCount,
                                uint txId, uint iaId, uint timeStamp)
        {
            // Convenience overload; Duid-LL and Duid-LLT options get the Ethernet hardware type.
            return Solicit(clientMac, clientIp, addrCount, txId, iaId, timeStamp, DefaultHardwareType);
        }
        /// <summary> Solicit Type </summary>
        /// <param name="clientMac">Source MAC Address (must be unicast)</param>
        /// <param name="clientIp">Source Ipv6 Address</param>
        /// <param name="addrCount">Number of Addresses in IA_NA Option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="timeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Solicit(MacAddress clientMac, Ipv6Address clientIp, byte addrCount,
                                uint txId, uint iaId, uint timeStamp, ushort hardwareType)
        {
            // Client-to-server messages leave from the client port and go to the server port,
            // addressed to the all-agents-and-servers multicast group.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, 
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            // Overrides the 255 that Common sets, keeping the Solicit on the local link.
            frame.Ipv6.Ipv6.Header.HopLimit = 1;

            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Solicit, txId);
            // An elapsed time of 0 marks the first transmission of this exchange.
            FlDhcpV6ElapsedTimeOption optElp = new FlDhcpV6ElapsedTimeOption(0);
            layerDhcp.AddOption(optElp);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(timeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // Lifetimes and T1, T2 are all zero because the client only asks. The array has
            // addrCount elements that are never filled, so the IA holds that many address entries
            // built from unset elements; with addrCount 0 the IA carries no address option.
            layerDhcp.AddOption(getIaOption(iaId, 0, 0, 0, 0, 0, null, new Ipv6Address[addrCount]));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            // Called last, after the DHCPv6 payload is attached, so anything it derives from the
            // payload sees the finished message.
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Advertise Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Advertise(MacAddress clientMac, MacAddress serverMac, 
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp, 
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp)
        {
            return Advertise(clientMac, serverMac, clientIp, newClientIps, serverIp, txId, iaId, prefixLength,
                clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }
        /// <summary> Advertise Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Advertise(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Server-to-client: MACs, IPs and ports are the reverse of the client direction, with
            // the source on the server port 547 side.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp, 
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);
            // The server DUID is built from serverMac and the client DUID from clientMac, both
            // with the same hardwareType.
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // Each address in newClientIps becomes its own IA Address or IA Prefix entry, all
            // carrying the same T1, T2 and lifetimes; an empty array gives an IA with no entries.
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, newClientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Request Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Request(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp)
        {
            return Request(clientMac, serverMac, clientIp, newClientIps, serverIp, txId, iaId, prefixLength,
                clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }
        /// <summary> Request Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Request(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Request is sent by the client to the multicast group like Solicit, but keeps the hop
            // limit of 255 from Common.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Request, txId);
            // The Server Identifier names the server the client picked from its Advertise, so
            // serverMac and serverTimeStamp must match the ones used there for the two DUIDs to be
            // equal.
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, newClientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Reply Type. No IA option </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame BasicReply(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp)
        {
            // Convenience overload using the Ethernet hardware type for both DUIDs.
            return BasicReply(clientMac, serverMac, clientIp, serverIp, txId, 
                clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }
        /// <summary> Reply Type. No IA option </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame BasicReply(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Carries only the two identifier options and no IA option.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Reply Type. No IA option.No Server-Id Option. </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame BasicReplyOneOpt(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // serverTimeStamp is accepted but not used; only the Client Identifier option is
            // added.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
       
        /// <summary> Reply Type. </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame ReplyToRequest(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp,
            ushort hardwareType)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // One status option instance is shared: it is attached inside every IA Address or IA
            // Prefix entry and again at message level below.
            FlDhcpV6StatusCodeOption optStatus = new FlDhcpV6StatusCodeOption(
                FlDhcpV6StatusCodes.Success, "Your IPv6 Address");
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, optStatus, newClientIps));
            // Added after the IA option, so the message-level status code follows the IA in the
            // option order.
            layerDhcp.AddOption(optStatus);
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Reply Type. </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="newClientIps">New Ipv6 Addresses for the client. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame ReplyToRequest(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, uint serverTimeStamp)
        {
            return ReplyToRequest(clientMac, serverMac, clientIp, newClientIps, serverIp, txId,
                iaId, prefixLength, clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }

        /// <summary> Release Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the release. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Release(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, 
            uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Release carries the addresses being given back in clientIps, each with the current
            // lifetimes.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Release, txId);

            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Release Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the release. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Release(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength,
            uint clientTimeStamp, uint serverTimeStamp)
        {
            return Release(clientMac, serverMac, clientIp, clientIps, serverIp,
                txId, iaId, prefixLength, clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }

        /// <summary> Reply Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientLLIp">Link-Local Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the release. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame ReplyToRelease(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength,
            uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Sent to clientLLIp, the client's link-local address.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientLLIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // A null status message gives a status option with no message text, only the code.
            FlDhcpV6StatusCodeOption optStatus = new FlDhcpV6StatusCodeOption(
                FlDhcpV6StatusCodes.Success, null);
            // Here the status option comes before the IA option, the reverse of ReplyToRequest.
            layerDhcp.AddOption(optStatus);
            // No status option is attached inside the IA entries in this reply.
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Reply Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientLLIp">Link-Local Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the release. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame ReplyToRelease(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, 
            uint clientTimeStamp, uint serverTimeStamp)
        {
            return ReplyToRelease(clientMac, serverMac, clientLLIp, clientIps, serverIp,
                txId, iaId, prefixLength, clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }

        /// <summary> Renew Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the renew. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Renew(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, 
            uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Renew is sent with the hop limit of 255 from Common and includes the Server
            // Identifier of the server that granted the lease.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Renew, txId);

            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Renew Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the renew. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Renew(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength, 
            uint clientTimeStamp, uint serverTimeStamp)
        {
            return Renew(clientMac, serverMac, clientIp, clientIps, serverIp,
                txId, iaId, prefixLength, clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }

        /// <summary> Rebind Type. Pay attention: Server-Id would not set in this message.
        /// Therefore You must set Server-MAC property in the FlFactoryRandom object
        /// or Set into returned frame manualy. </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the rebind. Size: Client's Address number</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Rebind(MacAddress clientMac,  Ipv6Address clientIp, Ipv6Address[] clientIps,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, ushort hardwareType)
        {
            // Rebind has no Server Identifier option, so it is addressed to any server; the hop
            // limit of 1 keeps it on the local link.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            frame.Ipv6.Ipv6.Header.HopLimit = 1;
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Rebind, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Rebind Type. Pay attention: Server-Id would not set in this message.
        /// Therefore You must set Server-MAC property in the FlFactoryRandom object
        /// or Set into returned frame manualy. </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the renew. Size: Client's Address number</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Rebind(MacAddress clientMac, Ipv6Address clientIp, Ipv6Address[] clientIps,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp)
        {
            return Rebind(clientMac, clientIp, clientIps, txId, iaId, prefixLength,
                clientTimeStamp, DefaultHardwareType);
        }

        /// <summary> Confirm Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the confirm. Size: Client's Address number</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Confirm(MacAddress clientMac, Ipv6Address clientIp, Ipv6Address[] clientIps, 
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp, ushort hardwareType)
        {
            // Confirm carries no Server Identifier, is multicast on the local link with hop limit
            // 1, and lists the addresses to be checked.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            frame.Ipv6.Ipv6.Header.HopLimit = 1;
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Confirm, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // Zero T1, T2 and lifetimes: only the addresses or prefixes matter to the receiver,
            // not the times.
            layerDhcp.AddOption(getIaOption(iaId, 0, 0, 0, 0, prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Confirm Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the confirm. Size: Client's Address number</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Confirm(MacAddress clientMac, Ipv6Address clientIp, Ipv6Address[] clientIps,
            uint txId, uint iaId, byte prefixLength, uint clientTimeStamp)
        {
            return Confirm(clientMac, clientIp, clientIps, txId, iaId, prefixLength,
                clientTimeStamp, DefaultHardwareType);
        }

        /// <summary> Reply Type with only Reply Type and Status Code </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame ReplyToConfirm(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp, 
            FlDhcpV6StatusCodes statusCode, ushort hardwareType)
        {
            // Reply to Confirm holds only the identifiers and the status given by the caller, with
            // no message text.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            FlDhcpV6StatusCodeOption optStatus = new FlDhcpV6StatusCodeOption(statusCode, null);
            layerDhcp.AddOption(optStatus);
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Reply Type with only Reply Type and Status Code </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame ReplyToConfirm(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp, FlDhcpV6StatusCodes statusCode)
        {
            return ReplyToConfirm(clientMac, serverMac, clientIp, serverIp, txId, 
                clientTimeStamp, serverTimeStamp, statusCode, DefaultHardwareType);
        }

        /// <summary> Decline Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientLLIp">Link-Local Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the decline. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame Decline(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength,
            uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // Decline is sent from the client's link-local address with the addresses the client
            // refuses.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientLLIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Decline, txId);

            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            prefixLength, null, clientIps));
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Decline Type </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientLLIp">Link-Local Client Ipv6 Address (Destination in frame)</param>
        /// <param name="clientIps">Client Ipv6 Addresses for the decline. Size: Client's Address number</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="prefixLength">Prefix length option in Ia Prefix (only for Ia Pd)</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        public FlFrame Decline(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp,
            uint txId, uint iaId, byte prefixLength,
            uint clientTimeStamp, uint serverTimeStamp)
        {
            return Decline(clientMac, serverMac, clientLLIp, clientIps, serverIp,
                txId, iaId, prefixLength, clientTimeStamp, serverTimeStamp, DefaultHardwareType);
        }

        /// <summary> Information-Request Type with Elapsed-Time option </summary>
        /// <param name="clientMac">Source MAC Address (Destination in frame)</param>
        /// <param name="serverMac">Destination MAC Address (Source in frame)</param>
        /// <param name="clientIp">Client Ipv6 Address (Destination in frame)</param>
        /// <param name="serverIp">Server Ipv6 Address (Source in frame)</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame InfoRequest(MacAddress clientMac, MacAddress serverMac,
                    Ipv6Address clientIp, Ipv6Address serverIp,
                    uint txId, uint clientTimeStamp, uint serverTimeStamp, ushort hardwareType)
        {
            // serverMac, serverIp and serverTimeStamp are accepted but not used; the message is
            // multicast and carries no Server Identifier.
            FlFrame frame = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers,
                FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.InfoRequest, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(
                getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // Elapsed time 0, as in Solicit; here it follows the Client Identifier rather than
            // preceding it.
            FlDhcpV6ElapsedTimeOption optEtp = new FlDhcpV6ElapsedTimeOption(0);
            layerDhcp.AddOption(optEtp);
            frame.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(layerDhcp);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Relay-Forward Solicit from a relay. An address option should be included
        /// in Solicit. In addtition to the address can be set a client's TemporaryAddress option. </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="relayMac">Source MAC Address of the frame.</param>
        /// <param name="relayIp">Source IPv6 Address of the frame</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="timeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayForwardSolicitFromRelay(MacAddress clientMac, Ipv6Address clientIp,
            MacAddress relayMac, Ipv6Address relayIp, uint txId,
            uint iaId, uint timeStamp, FlDhcpV6InterfaceIdOption interfaceOpt, ushort hardwareType)
        {
            // A relay talks to servers from port 547 to port 547 and sends Relay-Forward to the
            // site-scope all-servers group FF05::1:3.
            FlFrame frame = Common(relayMac, NeighborDiscMac, relayIp, AllServers,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            // A hop limit of 32 lets the site-scope multicast pass routers, unlike the link-only
            // client messages.
            frame.Ipv6.Ipv6.Header.HopLimit = 32;
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Solicit, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(
                getDuid(timeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // The inner Solicit asks for an IA with no address entries, because the array is
            // empty.
            layerDhcp.AddOption(getIaOption(iaId, 0, 0, 0, 0, 0, null, new Ipv6Address[0]));

            // The whole client message becomes the payload of the Relay Message option; it has to
            // be complete before it is wrapped.
            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);
            // Hop count 0 marks the first relay; relayIp goes in the link-address field and
            // clientIp in the peer-address field.
            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayForward, 0, relayIp, clientIp);
            layerRelay.AddOption(optRelMsg);
            // The Interface-Id option is optional and follows the Relay Message option when given.
            if (interfaceOpt != null)
            {
                layerRelay.AddOption(interfaceOpt);
            }

            // The frame carries the relay layer in place of a plain DHCPv6 layer.
            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Forward Solicit from a relay. An address option should be included
        /// in Solicit. In addtition to the address can be set a client's TemporaryAddress option. </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="relayMac">Source MAC Address of the frame.</param>
        /// <param name="relayIp">Source IPv6 Address of the frame</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="timeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        public FlFrame RelayForwardSolicitFromRelay(MacAddress clientMac, Ipv6Address clientIp,
            MacAddress relayMac, Ipv6Address relayIp, uint txId,
            uint iaId, uint timeStamp, FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            return RelayForwardSolicitFromRelay(clientMac, clientIp, relayMac, relayIp, txId, iaId,
                timeStamp, interfaceOpt, DefaultHardwareType);
        }

        /// <summary> Relay-Forward Request from a relay. Addresses option must be the same as a receive 
        /// and advertise Address options. Relay-Message option inlcudes a Request with IA_NA Option.
        /// Pay attention that Server-Id would not set in this message.
        /// Therefore You must set Server-MAC property in the FlFactoryRandom object
        /// or Set into returned frame manualy. </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="relayMac">Source MAC Address of the frame</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="relayIp">Source IPv6 Address of the frame</param>
        /// <param name="newClientIp">Advertised Ipv6 Address option</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayForwardRequestFromRelay(MacAddress clientMac, MacAddress serverMac,
            MacAddress relayMac, Ipv6Address clientIp, Ipv6Address relayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption interfaceOpt, ushort hardwareType)
        {
            // Same outer addressing as the relayed Solicit: relay to all-servers multicast, server
            // port on both ends, hop limit 32.
            FlFrame frame = Common(relayMac, NeighborDiscMac, relayIp, AllServers,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            frame.Ipv6.Ipv6.Header.HopLimit = 32;
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Request, txId);
            // The inner Request does hold a Server Identifier built from serverMac.
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // Exactly one address entry, newClientIp, with prefix length 0; it should be the
            // address the server advertised.
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            0, null, new Ipv6Address[]{newClientIp}));

            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);
            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayForward, 0, relayIp, clientIp);
            layerRelay.AddOption(optRelMsg);
            if (interfaceOpt != null)
            {
                layerRelay.AddOption(interfaceOpt);
            }

            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Forward Request from a relay. Addresses option must be the same as a receive 
        /// and advertise Address options. Relay-Message option inlcudes a Request with IA_NA Option.
        /// Pay attention that Server-Id would not set in this message.
        /// Therefore You must set Server-MAC property in the FlFactoryRandom object
        /// or Set into returned frame manualy. </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="relayMac">Source MAC Address of the frame</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="relayIp">Source IPv6 Address of the frame</param>
        /// <param name="newClientIp">Advertised Ipv6 Address option</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        public FlFrame RelayForwardRequestFromRelay(MacAddress clientMac, MacAddress serverMac,
            MacAddress relayMac, Ipv6Address clientIp, Ipv6Address relayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            return RelayForwardRequestFromRelay(clientMac, serverMac, relayMac, clientIp, relayIp, newClientIp,
                clientTimeStamp, serverTimeStamp, txId, iaId, interfaceOpt, DefaultHardwareType);
        }

        /// <summary> Basic Reply that comes to the client from relay. 
        /// Reply has no Iaa option. Interface-Id option is Optional.
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="ifidOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayBasicReply(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp, 
            FlDhcpV6InterfaceIdOption ifidOpt, ushort hardwareType)
        {
            // Outer IPv6 and UDP go from server to client on port 547, while the DHCPv6 payload is
            // a Relay-Reply.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);

            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);

            // A link-address of the unspecified address and hop count 0 describe a Relay-Reply for
            // a single relay whose peer is the client.
            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, Ipv6Address.Factory.Unspecified, clientIp);
            layerRelay.AddOption(optRelMsg);
            if (ifidOpt != null)
            {
                layerRelay.AddOption(ifidOpt);
            }
            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Basic Reply that comes to the client from relay. 
        /// Reply has no Iaa option. Interface-Id option is Optional.
        /// Contains no server id option.
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="ifidOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayBasicReplyOneOpt(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp,
            uint txId, uint clientTimeStamp, uint serverTimeStamp,
            FlDhcpV6InterfaceIdOption ifidOpt, ushort hardwareType)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            // serverTimeStamp is accepted but not used; the inner Reply holds only the Client
            // Identifier.
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);

            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);

            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, Ipv6Address.Factory.Unspecified, clientIp);
            layerRelay.AddOption(optRelMsg);
            if (ifidOpt != null)
            {
                layerRelay.AddOption(ifidOpt);
            }
            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }

        /// <summary> Relay-Reply with an Advertise packet to a client when there is a
        /// relay before the destination client. Advertise packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayReplyAdvertise(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address newClientIp, Ipv6Address serverIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId, 
            FlDhcpV6InterfaceIdOption ifidOpt, ushort hardwareType)
        {
            // The destination port is the server port 547, since relay messages travel between
            // relays and servers on that port.
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // One advertised address with prefix length 0 and the current default lifetimes.
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            0, null, new Ipv6Address[] { newClientIp }));

            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);
            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, Ipv6Address.Factory.Unspecified, clientIp);
            layerRelay.AddOption(optRelMsg);
            if (ifidOpt != null)
            {
                layerRelay.AddOption(ifidOpt);
            }
            
            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Reply with an Advertise packet to a client when there is a
        /// relay before the destination client. Advertise packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOpt">Interface Id Option (is Optional)</param>
        public FlFrame RelayReplyAdvertise(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address newClientIp, Ipv6Address serverIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId, 
            FlDhcpV6InterfaceIdOption ifidOpt)
        {
            return RelayReplyAdvertise(clientMac, serverMac, clientIp, newClientIp, serverIp,
                clientTimeStamp, serverTimeStamp, txId, iaId, ifidOpt, DefaultHardwareType);
        }

        /// <summary> Relay-Reply with an Advertise packet to a client when there are two
        /// relays before the destination client. Advertise packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="destRelayMac">Source MAC Address of the frame from the last relay</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="destRelayIp">Ipv6 address of the last Relay before client</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOptA">Interface Id Option in the response from server to relay (Optional)</param>
        /// <param name="ifidOptB">Interface Id Option in the response from relay to relay (Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayReplyAdvertiseTwoRelays(MacAddress clientMac, MacAddress serverMac,
            MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp,
            Ipv6Address destRelayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB, ushort hardwareType)
        {
            // The frame goes from the server to the relay nearest it, destRelayIp and
            // destRelayMac, both on port 547.
            FlFrame frame = Common(serverMac, destRelayMac, serverIp, destRelayIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            0, null, new Ipv6Address[] { newClientIp }));            

            // Nesting is built from the inside out: the Advertise goes into relay layer A, which
            // then goes into relay layer B.
            FlDhcpV6RelayMessageOption optRelMsgA = new FlDhcpV6RelayMessageOption(layerDhcp);
            // Inner layer A has hop count 0 and is the one the relay next to the client unwraps;
            // its peer is the client and its link-address is destRelayIp.
            FlLayerDhcpV6RelayAgent layerRelayA = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, destRelayIp, clientIp);
            layerRelayA.AddOption(optRelMsgA);
            if (ifidOptA != null)
            {
                layerRelayA.AddOption(ifidOptA);
            }

            // Layer A as a whole is the Relay Message payload of layer B, so A must be complete,
            // including its Interface-Id, before this line.
            FlDhcpV6RelayMessageOption optRelMsgB = new FlDhcpV6RelayMessageOption(layerRelayA);
            // Outer layer B has hop count 1 and peer destRelayIp, the relay that receives this
            // frame and strips layer B.
            FlLayerDhcpV6RelayAgent layerRelayB = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 1, Ipv6Address.Factory.Unspecified, destRelayIp);
            layerRelayB.AddOption(optRelMsgB);
            if (ifidOptB != null)
            {
                layerRelayB.AddOption(ifidOptB);
            }

            // Only the outermost layer B is attached; A and the Advertise travel inside it.
            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelayB);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Reply with an Advertise packet to a client when there are two
        /// relays before the destination client. Advertise packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="destRelayMac">Source MAC Address of the frame from the last relay</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="destRelayIp">Ipv6 address of the last Relay before client</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOptA">Interface Id Option in the response from server to relay (Optional)</param>
        /// <param name="ifidOptB">Interface Id Option in the response from relay to relay (Optional)</param>
        public FlFrame RelayReplyAdvertiseTwoRelays(MacAddress clientMac, MacAddress serverMac,
            MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp,
            Ipv6Address destRelayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB)
        {
            return RelayReplyAdvertiseTwoRelays(clientMac, serverMac, destRelayMac,
                clientIp, serverIp, destRelayIp, newClientIp, clientTimeStamp, serverTimeStamp,
                txId, iaId, ifidOptA, ifidOptB, DefaultHardwareType);
        }

        /// <summary> Relay-Reply with a reply packet to a client when there is a
        /// relay before the destination client. Reply packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayReplyServerReply(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption interfaceOpt, ushort hardwareType)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            // The same status instance goes inside the single IA entry; unlike ReplyToRequest it
            // is not added at message level.
            FlDhcpV6StatusCodeOption optStatus = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success,
                "Your IPv6 Address");
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            0, optStatus, new Ipv6Address[] { newClientIp }));
            
            FlDhcpV6RelayMessageOption optRelMsg = new FlDhcpV6RelayMessageOption(layerDhcp);

            FlLayerDhcpV6RelayAgent layerRelay = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, Ipv6Address.Factory.Unspecified, clientIp);
            layerRelay.AddOption(optRelMsg);
            if (interfaceOpt != null)
            {
                layerRelay.AddOption(interfaceOpt);
            }

            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelay);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Reply with a reply packet to a client when there is a
        /// relay before the destination client. Reply packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="interfaceOpt">Interface Id Option (is Optional)</param>
        public FlFrame RelayReplyServerReply(MacAddress clientMac, MacAddress serverMac,
            Ipv6Address clientIp, Ipv6Address serverIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            return RelayReplyServerReply(clientMac, serverMac, clientIp, serverIp,
                newClientIp, clientTimeStamp, serverTimeStamp, txId, iaId,
                interfaceOpt, DefaultHardwareType);
        }

        /// <summary> Relay-Reply with a reply packet to a client when there are two
        /// relays before the destination client. Reply packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="destRelayMac">Source MAC Address of the frame from the last relay</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="destRelayIp">Ipv6 address of the last Relay before client</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOptA">Interface Id Option in the response from server to relay (Optional)</param>
        /// <param name="ifidOptB">Interface Id Option in the response from relay to relay (Optional)</param>
        /// <param name="hardwareType">Use in Duid-LL address and time</param>
        public FlFrame RelayReplyServerReplyTwoRelays(MacAddress clientMac, MacAddress serverMac,
            MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp,
            Ipv6Address destRelayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB, ushort hardwareType)
        {
            FlFrame frame = Common(serverMac, destRelayMac, serverIp, destRelayIp,
                FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            FlLayerDhcpV6 layerDhcp = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);
            FlDhcpV6ServerIdOption optSrv = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac, hardwareType));
            layerDhcp.AddOption(optSrv);
            FlDhcpV6ClientIdOption optCli = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac, hardwareType));
            layerDhcp.AddOption(optCli);
            FlDhcpV6StatusCodeOption optStatus = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success,
                "Your IPv6 Address");
            layerDhcp.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,
                                            0, optStatus, new Ipv6Address[] { newClientIp }));
                        
            FlDhcpV6RelayMessageOption optRelMsgA = new FlDhcpV6RelayMessageOption(layerDhcp);
            // Same two-level nesting as RelayReplyAdvertiseTwoRelays, with a Reply carrying a
            // success status in place of the Advertise.
            FlLayerDhcpV6RelayAgent layerRelayA = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 0, destRelayIp, clientIp);
            layerRelayA.AddOption(optRelMsgA);
            if (ifidOptA != null)
            {
                layerRelayA.AddOption(ifidOptA);
            }

            FlDhcpV6RelayMessageOption optRelMsgB = new FlDhcpV6RelayMessageOption(layerRelayA);
            // Hop count 1 on the outer layer, 0 on the inner one, matching the number of relays
            // between this layer and the client.
            FlLayerDhcpV6RelayAgent layerRelayB = new FlLayerDhcpV6RelayAgent(
                FlDhcpV6MessageTypes.RelayReply, 1, Ipv6Address.Factory.Unspecified, destRelayIp);
            layerRelayB.AddOption(optRelMsgB);
            if (ifidOptB != null)
            {
                layerRelayB.AddOption(ifidOptB);
            }

            frame.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(layerRelayB);
            frame.Ipv6.FillDynamicFields();
            return frame;
        }
        /// <summary> Relay-Reply with a reply packet to a client when there are two
        /// relays before the destination client. Reply packet is a response to Relay-Forward Solicit. 
        /// In the frame destination port number is DHCPv6 server port number! </summary>
        /// <param name="clientMac">Client MAC Address</param>
        /// <param name="serverMac">Server MAC Address</param>
        /// <param name="destRelayMac">Source MAC Address of the frame from the last relay</param>
        /// <param name="clientIp">Client Ipv6 Address</param>
        /// <param name="serverIp">Server Ipv6 Address</param>
        /// <param name="destRelayIp">Ipv6 address of the last Relay before client</param>
        /// <param name="newClientIp">Advertised Client Ipv6 Address</param>
        /// <param name="clientTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="serverTimeStamp">Time Stamp in Duid-Time option. 0: Duid-LL option</param>
        /// <param name="txId">Transaction ID</param>
        /// <param name="iaId">IA_NA ID</param>
        /// <param name="ifidOptA">Interface Id Option in the response from server to relay (Optional)</param>
        /// <param name="ifidOptB">Interface Id Option in the response from relay to relay (Optional)</param>
        public FlFrame RelayReplyServerReplyTwoRelays(MacAddress clientMac, MacAddress serverMac,
            MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp,
            Ipv6Address destRelayIp, Ipv6Address newClientIp,
            uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId,
            FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB)
        {
            return RelayReplyServerReplyTwoRelays(clientMac, serverMac, destRelayMac,
                clientIp, serverIp, destRelayIp, newClientIp, clientTimeStamp, serverTimeStamp,
                txId, iaId, ifidOptA, ifidOptB, DefaultHardwareType);
        }

        /// <summary>
        /// A time stamp of 0 selects Duid-LL (hardware type and MAC only); any other value selects
        /// Duid-LLT with that time stamp. A real time stamp of 0 therefore can never be written.
        /// </summary>
        private FlDhcpV6DuidBase getDuid(uint timeStamp, MacAddress macAddr, 
                ushort hardwareType)
        {
            if (timeStamp == 0)
            {
                return new FlDhcpV6DuidLLAddress(macAddr, hardwareType);
            }
            else
            {
                return new FlDhcpV6DuidLLAddressTime(macAddr, timeStamp, hardwareType);
            }
        }

        /// <summary>
        /// Builds the IA option type chosen by IaType. Each address becomes one child entry in
        /// array order, each with the same lifetimes and, when given, the same shared status option
        /// instance.
        /// </summary>
        private FlDhcpV6ComplexOptionBase getIaOption(uint iaId, uint tOne, uint tTwo,
                    uint pLife, uint vLife, byte pLength, FlDhcpV6StatusCodeOption statusOption,
                    params Ipv6Address[] addressList)
        {
            FlDhcpV6ComplexOptionBase layerIa = null;
            switch (IaType)
            {
                case FlFactoryDhcpV6IaType.Address:
                    // IA_NA ignores pLength; only the prefix branch uses it.
                    layerIa = new FlDhcpV6IaNaOption(iaId, tOne, tTwo);
                    foreach (var address in addressList)
                    {
                        FlDhcpV6IaAddressOption optIaAddr = new FlDhcpV6IaAddressOption(
                            address, pLife, vLife);
                        if (statusOption != null) optIaAddr.AddOption(statusOption);
                        layerIa.AddOption(optIaAddr);
                    }
                    break;
                case FlFactoryDhcpV6IaType.Prefix:
                    // For prefix delegation each address is the prefix value and pLength its
                    // length; callers that pass 0 produce prefixes of length 0.
                    layerIa = new FlDhcpV6IaPdOption(iaId, tOne, tTwo);
                    foreach (var address in addressList)
                    {
                        FlDhcpV6IaPrefixOption optIaPref = new FlDhcpV6IaPrefixOption(
                            address, pLife, vLife, pLength);
                        if (statusOption != null) optIaPref.AddOption(statusOption);
                        layerIa.AddOption(optIaPref);
                    }
                    break;
                // For TempAddress and any unknown IaType no IA option is created and null is
                // returned.
                case FlFactoryDhcpV6IaType.TempAddress:
                    break;
                default:
                    break;
            }
            return layerIa;
        }

        /// <summary>
        /// Builds the Ethernet, IPv6 and UDP skeleton shared by every message; callers then attach
        /// the DHCPv6 payload and compute the dynamic fields.
        /// </summary>
        private FlFrame Common(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp,
            Ipv6Address destIp, FlUdpPorts srcPort, FlUdpPorts destPort)
        {
            FlLayerIpv6 layerIp = new FlLayerIpv6();
            layerIp.Header.Source = srcIp;
            layerIp.Header.Destination = destIp;
            layerIp.Header.NextType = IpProtocol.Udp;
            // 255 is the default hop limit; link-only messages lower it to 1 and relay forwards to
            // 32 after this call.
            layerIp.Header.HopLimit = 255;

            FlLayerUdp layerUdp = new FlLayerUdp();

            layerUdp.SourcePort = srcPort;
            layerUdp.DestinationPort = destPort;

            FlFrame frame = new FlFrame();
            frame.Eth.Source = srcMac;
            frame.Eth.Dest = destMac;
            // The EtherType has to say IPv6 so the layer below the Ethernet header is read as
            // IPv6.
            frame.Eth.Type = EthTypes.Ipv6;
            frame.Ipv6 = new FlFrameIpv6(layerIp);
            // The UDP layer is attached to the IPv6 frame created just above, so IPv6 must be set
            // first.
            frame.Ipv6.Udp = new FlFrameUdp(layerUdp);
            return frame;
        }
    }
}
