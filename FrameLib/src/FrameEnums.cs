using System;

namespace FrameLib
{
    // Protocol numbers used by the layers and factories. Values are the standard ones (IEEE 802,
    // IANA registries and the RFCs named below). Where the code spells one member two ways, both
    // names carry the same value.

    #region Ethernet

    public enum EthTypes : ushort
    {
        /// <summary>
        /// Marker for an 802.3 frame: any type of 1500 or less is a length, not an ethertype.
        /// </summary>
        Length = 0x0000,
        Ipv4 = 0x0800,
        Arp = 0x0806,
        Vlan = 0x8100,
        /// <summary>
        /// These four names are aliases of one value. Turning 0x8100 into text may give any one of
        /// them.
        /// </summary>
        VlanTag = Vlan,
        CTag = Vlan,
        CVlan = Vlan,
        VlanCTag = Vlan,
        Ipv6 = 0x86DD,
        MacControl = 0x8808,
        PppoeDiscovery = 0x8863,
        PppoeSession = 0x8864,
        Eapol = 0x888E,
        SVlan = 0x88A8,
        /// <summary>
        /// Placeholder: the maker's own ethertype is not known here; 0x88B5 is the IEEE 802
        /// local experimental ethertype.
        /// </summary>
        TkEthPayload = 0x88B5,
        Lldp = 0x88CC,
        MacInMac = 0x88E7
    }

    public enum LlcServiceAccessPoint : byte
    {
        /// <summary>
        /// One-byte SAP values for the 802.2 LLC header.
        /// </summary>
        Null = 0x00,
        Ip = 0x06,
        Stp = 0x42,
        Snap = 0xAA,
        Ipx = 0xE0,
        NetBios = 0xF0,
        Global = 0xFF
    }

    public enum LlcControlFieldType
    {
        /// <summary>
        /// No values are given, so these are 0, 1 and 2. They name formats and are not wire values.
        /// </summary>
        IFormat,
        SFormat,
        UFormat
    }

    /// <summary>
    /// The two supervisory bits of an S-format control field (IEEE 802.2).
    /// </summary>
    public enum LlcSFormatState : byte
    {
        ReceiveReady = 0,
        ReceiveNotReady = 1,
        Reject = 2
    }

    /// <summary>
    /// The modifier bits of a U-format control byte above its two low format bits (IEEE 802.2),
    /// with the poll/final bit clear.
    /// </summary>
    public enum LlcUFormatControlBits : byte
    {
        UnnumberedInformation = 0x00,
        DisconnectedMode = 0x03,
        Disconnect = 0x10,
        UnnumberedAcknowledgement = 0x18,
        SetAsynchronousBalancedModeExtended = 0x1B,
        FrameReject = 0x21,
        ExchangeIdentification = 0x2B,
        Test = 0x38
    }

    public enum MacControlOpCode : ushort
    {
        /// <summary>
        /// MAC Control opcodes carried after EthTypes.MacControl.
        /// </summary>
        Pause = 0x0001,
        PriorityPause = 0x0101
    }

    /// <summary>
    /// IEEE 802.3 clause 64 opcodes; they do not overlap MacControlOpCode.
    /// </summary>
    public enum MpcpOpCode : ushort
    {
        Gate = 0x0002,
        Report = 0x0003,
        RegisterReq = 0x0004,
        Register = 0x0005,
        RegisterAck = 0x0006
    }

    /// <summary>
    /// High five bits of the GATE grant count byte.
    /// </summary>
    [Flags]
    public enum MpcpGateFlags : byte
    {
        None = 0x00,
        /// <summary>
        /// The low three bits of the same byte hold the grant count. 0x0A is Discovery with a count
        /// of 2.
        /// </summary>
        Discovery = 0x08,
        ForceReport1 = 0x10,
        ForceReport2 = 0x20,
        ForceReport3 = 0x40,
        ForceReport4 = 0x80
    }

    /// <summary>
    /// Report bitmap: bit n set means the report of queue n follows.
    /// </summary>
    [Flags]
    public enum MpcpReportFlags : byte
    {
        None = 0x00,
        /// <summary>
        /// Flags combine by bit. 0x05 means the reports of queues 0 and 2 follow.
        /// </summary>
        Queue0 = 0x01,
        Queue1 = 0x02,
        Queue2 = 0x04,
        Queue3 = 0x08,
        Queue4 = 0x10,
        Queue5 = 0x20,
        Queue6 = 0x40,
        Queue7 = 0x80
    }

    public enum MpcpRegisterReqFlags : byte
    {
        /// <summary>
        /// A wire value without a name, such as 2 here, still casts but has no member name.
        /// </summary>
        Register = 1,
        Deregister = 3
    }

    public enum MpcpRegisterFlags : byte
    {
        Reregister = 1,
        Deregister = 2,
        Ack = 3,
        Nack = 4
    }

    public enum MpcpRegisterAckFlags : byte
    {
        Nack = 0,
        Ack = 1
    }

    public enum LldpTlvTypes : byte
    {
        /// <summary>
        /// Types are 7 bits in the LLDP header, so 127 is the largest that fits the shift by 9 in
        /// FlLldpTlv.
        /// </summary>
        EndOfLldpDu = 0,
        ChassisID = 1,
        PortID = 2,
        TimeToLive = 3,
        PortDescription = 4,
        SystemName = 5,
        SystemDescription = 6,
        SystemCapabilities = 7,
        ManagementAddress = 8,
        /// <summary>
        /// 127 shifted left by 9 gives 0xFE00, which fills the top seven bits.
        /// </summary>
        OrganizationallySpecific = 127
    }

    public enum LldpChassisIdSubtypes : byte
    {
        ChassisComponent = 1,
        InterfaceAlias = 2,
        PortComponent = 3,
        MacAddress = 4,
        NetworkAddress = 5,
        InterfaceName = 6,
        LocallyAssigned = 7
    }

    public enum LldpPortIdSubtypes : byte
    {
        InterfaceAlias = 1,
        PortComponent = 2,
        MacAddress = 3,
        NetworkAddress = 4,
        InterfaceName = 5,
        AgentCircuitId = 6,
        LocallyAssigned = 7
    }

    /// <summary>
    /// DPoE organisationally specific subtypes, numbered in the order the code uses them (not
    /// checked against the DPoE specification).
    /// </summary>
    public enum LldpDpoeTlvSubtypes : byte
    {
        Reserved = 0,
        DpoeVersion = 1,
        DpoeBridgeConfig = 2
    }

    public enum FlEapolPacketType : byte
    {
        EapPacket = 0,
        EapolStart = 1,
        EapolLogoff = 2,
        EapolKey = 3,
        EapolEncaspulatedAsfAlert = 4
    }

    public enum FlEapolKeyDescriptorType : byte
    {
        Rc4 = 1,
        IEEE802dot11 = 2
    }

    public enum FlEapPacketCode : byte
    {
        Request = 1,
        Response = 2,
        Success = 3,
        Fail = 4
    }

    public enum FlLayerEapTypeCode : byte
    {
        Identity = 1,
        Notification = 2,
        Nak = 3,
        Md5Challenge = 4,
        OneTimePassword = 5,
        GenericTokenCard = 6,
        Tls = 13,
        Ttls = 21,
        Peap = 25,
        MsChapV2 = 26,
        Expanded = 254,
        Experimental = 255
    }

    #endregion

    #region PPP and PPPoE

    public enum FlPppoeCode : byte
    {
        /// <summary>
        /// Session 0 marks session-stage frames. The other codes belong to discovery frames.
        /// </summary>
        Session = 0x00,
        Pado = 0x07,
        Padi = 0x09,
        Padr = 0x19,
        Pads = 0x65,
        Padt = 0xA7
    }

    public enum FlPppoeTagType : ushort
    {
        /// <summary>
        /// Zero matches the default FlPppoeTag, so an unset tag packs as end-of-list.
        /// </summary>
        EndOfList = 0x0000,
        ServiceName = 0x0101,
        AccessConcentratorName = 0x0102,
        HostUnique = 0x0103,
        AccessConcentratorCookie = 0x0104,
        VendorSpecific = 0x0105,
        /// <summary>
        /// FlPppoeTagRelaySessionId requires 12 bytes only when it is built from an array.
        /// </summary>
        RelaySessionId = 0x0110,
        ServiceNameError = 0x0201,
        AccessConcentratorSystemError = 0x0202,
        GenericError = 0x0203
    }

    public enum FlPppProtocol : ushort
    {
        Ipv4 = 0x0021,
        /// <summary>
        /// Placeholder: the maker's own PPP protocol number is not known here.
        /// </summary>
        TkPppPayload = 0x4001,
        /// <summary>
        /// IPCP.
        /// </summary>
        PppNcp = 0x8021,
        PppLcp = 0xC021,
        PppPap = 0xC023,
        PppChap = 0xC223
    }

    public enum PppLcpCode : byte
    {
        ConfigureRequest = 1,
        ConfigureAck = 2,
        ConfigureNak = 3,
        ConfigureReject = 4,
        TerminateRequest = 5,
        TerminateAck = 6,
        CodeReject = 7,
        ProtocolReject = 8,
        EchoRequest = 9,
        EchoReply = 10,
        DiscardRequest = 11
    }

    /// <summary>
    /// IPCP codes (RFC 1332).
    /// </summary>
    public enum PppNcpCode : byte
    {
        ConfigureRequest = 1,
        ConfigureAck = 2,
        ConfigureNak = 3,
        ConfigureReject = 4,
        TerminateRequest = 5,
        TerminateAck = 6,
        CodeReject = 7
    }

    public enum PppChapCode : byte
    {
        Challenge = 1,
        ChallengeRequest = Challenge,
        ChallengeResponse = 2,
        Success = 3,
        Failure = 4
    }

    public enum PppLcpAuthenticationProtocol : ushort
    {
        /// <summary>
        /// The same numbers as FlPppProtocol.PppPap and PppChap, because the LCP option carries the
        /// protocol number.
        /// </summary>
        PasswordAuthentication = 0xC023,
        ChallengeHandshakeAuthentication = 0xC223
    }

    #endregion

    #region IPv4 and IPv6

    public enum IpProtocol : byte
    {
        /// <summary>
        /// 0 is used only as an IPv6 next-header value, for hop-by-hop options.
        /// </summary>
        Ipv6HopByHop = 0,
        Icmp = 1,
        Igmp = 2,
        Tcp = 6,
        Udp = 17,
        EmbeddedIpv6 = 41,
        Ipv6RoutingHeader = 43,
        Ipv6FragmentHeader = 44,
        Ipv6SecurityHeader = 50,
        Ipv6AuthHeader = 51,
        IcmpV6 = 58,
        Ipv6NoNextHeader = 59,
        Ipv6DestinationOptions = 60,
        /// <summary>
        /// Placeholder: the maker's own protocol number is not known here; 253 is reserved for
        /// experiments (RFC 3692).
        /// </summary>
        TkIpPayload = 253
    }

    /// <summary>
    /// Protocol numbers written into checksum pseudo-headers.
    /// </summary>
    public enum FlIpProtocol : byte
    {
        /// <summary>
        /// Both members share 17, so the name printed for 17 may be either.
        /// </summary>
        Ipv4Udp = 17,
        Ipv6Udp = 17,
        Ipv6IcmpV6 = 58
    }

    public enum FlNextHeader : byte
    {
        IcmpV6 = 58
    }

    /// <summary>
    /// ECN bits of the IPv4 TOS / IPv6 traffic class (RFC 3168).
    /// </summary>
    public enum IpEcn : byte
    {
        NotEct = 0,
        Ect1 = 1,
        Ect0 = 2,
        Ce = 3
    }

    /// <summary>
    /// The three flag bits at the top of the IPv4 fragment field.
    /// </summary>
    [Flags]
    public enum Ipv4FragmentFlags : ushort
    {
        None = 0x0000,
        /// <summary>
        /// The low 13 bits hold the fragment offset in 8-byte units. 0x4005 is DontFragment with
        /// offset 5, which is 40 bytes.
        /// </summary>
        MoreFragments = 0x2000,
        DontFragment = 0x4000,
        Reserved = 0x8000
    }

    public enum Ipv4OptionClass : byte
    {
        /// <summary>
        /// The class sits in bits 5 and 6 of the option type byte. Router alert (number 20) with
        /// the copied flag set is 0x94, which is 148.
        /// </summary>
        Control = 0,
        Reserved1 = 1,
        DebuggingAndMeasurement = 2,
        Reserved3 = 3
    }

    public enum Ipv4OptionNumber : byte
    {
        EndOfList = 0,
        NoOperation = 1,
        Security = 2,
        LooseSourceRoute = 3,
        Timestamp = 4,
        RecordRoute = 7,
        StreamId = 8,
        StrictSourceRoute = 9,
        RouterAlert = 20
    }

    /// <summary>
    /// Value of the IPv4 Router Alert option (RFC 2113).
    /// </summary>
    public enum FlRouterAlert : ushort
    {
        ExaminePacket = 0
    }

    public enum FlIpv6ExtHdrType : byte
    {
        HopByHop = 0,
        RoutingHeader = 43,
        FragmentHeader = 44,
        SecurityHeader = 50,
        AuthHeader = 51,
        DestinationOptions = 60,
        MobilityHeader = 135
    }

    public enum FlIpv6ExtHdrOptionType : byte
    {
        /// <summary>
        /// The top two bits of the type say what to do with an unknown option. Pad1 is one byte and
        /// has no length byte.
        /// </summary>
        Pad1 = 0x00,
        PadN = 0x01,
        TunnelEncapsulationLimit = 0x04,
        RouterAlert = 0x05,
        QuickStart = 0x26,
        JumboPayload = 0xC2,
        HomeAddress = 0xC9
    }

    public enum FlIpv6ExtHdrRoutingType : byte
    {
        Type0 = 0,
        Type2 = 2
    }

    /// <summary>
    /// Quick-Start function field (RFC 4782).
    /// </summary>
    public enum FlQuickStartFunction : byte
    {
        RateRequest = 0,
        RateReport = 8
    }

    [Flags]
    public enum TcpFlags : byte
    {
        /// <summary>
        /// The low byte of the TCP flags field. SYN plus ACK is 0x12.
        /// </summary>
        FIN = 0x01,
        SYN = 0x02,
        RST = 0x04,
        PSH = 0x08,
        ACK = 0x10,
        URG = 0x20,
        ECE = 0x40,
        CWR = 0x80
    }

    #endregion

    #region ARP, ICMP, IGMP and MLD

    public enum FlArpOpCodes : ushort
    {
        ArpRequest = 1,
        ArpReply = 2
    }

    public enum FlIcmpV4Type : byte
    {
        EchoReply = 0,
        DestinationUnreachable = 3,
        Redirect = 5,
        Echo = 8,
        TimeExceeded = 11
    }

    public enum FlIcmpV6MessageType : byte
    {
        EchoRequest = 128,
        EchoReply = 129,
        RouterSolicitation = 133,
        RouterAdvertisement = 134,
        NeighborSolicitation = 135,
        NeighborAdvertisement = 136,
        Redirect = 137
    }

    public enum FlIcmpV6Type : byte
    {
        /// <summary>
        /// The same numbers as FlMldV1Type and FlMldV2Type. Only the grouping differs.
        /// </summary>
        MulticastListenerQuery = 130,
        MulticastListenerReport = 131,
        MulticastListenerDone = 132,
        MulticastListenerReportV2 = 143
    }

    public enum FlIcmpV6NdOptionType : byte
    {
        SourceLinkLayerAddr = 1,
        TargetLinkLayerAddr = 2,
        PrefixInfo = 3,
        RedirectHeader = 4,
        MTU = 5
    }

    public enum FlIcmpV6OnOff : byte
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// Default router preference (RFC 4191).
    /// </summary>
    public enum FLICMPv6NDRouterPrefValues : byte
    {
        Medium = 0,
        High = 1,
        Reserved = 2,
        Low = 3
    }

    public enum IgmpVlVersion : byte
    {
        V1 = 1
    }

    public enum IgmpV1Type : byte
    {
        /// <summary>
        /// The version nibble (1) sits above this 4-bit type, so a query starts with 0x11 and a
        /// report with 0x12, matching the IGMPv2 values.
        /// </summary>
        Query = 1,
        Report = 2
    }

    public enum FlIgmpV2Type : byte
    {
        Query = 0x11,
        Report = 0x16,
        Leave = 0x17
    }

    public enum FlIgmpV2SpecificMessageTypes : byte
    {
        MembershipQuery = 0x11,
        V1MembershipReport = 0x12,
        V2MembershipReport = 0x16,
        Leave = 0x17
    }

    public enum FlIgmpV3Types : byte
    {
        Query = 0x11,
        Report = 0x22
    }

    public enum FlIgmpV3RecordType : byte
    {
        Include = 1,
        /// <summary>
        /// IsInclude and IsExclude are aliases of Include and Exclude. Text output for 1 or 2 may
        /// use either name.
        /// </summary>
        IsInclude = Include,
        Exclude = 2,
        IsExclude = Exclude,
        ChangeToInclude = 3,
        ChangeToExclude = 4,
        AllowNewSources = 5,
        BlockOldSources = 6
    }

    public enum FlMldV1Type : byte
    {
        Query = 130,
        Report = 131,
        Done = 132
    }

    public enum FlMldV2Type : byte
    {
        Query = 130,
        Report = 143
    }

    public enum FlMldV2RecordType : byte
    {
        Include = 1,
        IsInclude = Include,
        Exclude = 2,
        IsExclude = Exclude,
        ChangeToInclude = 3,
        ChangeToExclude = 4,
        AllowNewSources = 5,
        BlockOldSources = 6
    }

    #endregion

    #region UDP, BOOTP/DHCP and DHCPv6

    public enum FlUdpPorts : ushort
    {
        BootPServer = 67,
        /// <summary>
        /// The DHCPv4 names are aliases of the BOOTP ports.
        /// </summary>
        Dhcpv4Server = BootPServer,
        BootPClient = 68,
        Dhcpv4Client = BootPClient,
        DhcpV6Client = 546,
        Dhcpv6Client = DhcpV6Client,
        DhcpV6Server = 547,
        Dhcpv6Server = DhcpV6Server
    }

    public enum FlBootpOpCodes : byte
    {
        BootRequest = 1,
        BootReply = 2
    }

    public enum FlDhcpMessageType : byte
    {
        Discover = 1,
        Offer = 2,
        Request = 3,
        Decline = 4,
        Ack = 5,
        DhcpAck = Ack,
        Nak = 6,
        Release = 7,
        Inform = 8
    }

    public enum FlBootpOptionType : byte
    {
        /// <summary>
        /// Pad and End are single bytes with no length byte. Every other option has a code, a
        /// length and a value.
        /// </summary>
        Pad = 0,
        SubnetMask = 1,
        HostName = 12,
        DomainName = 15,
        VendorSpecific = 43,
        AddressRequest = 50,
        AddressLeaseTime = 51,
        LeaseTime = AddressLeaseTime,
        DhcpMsgType = 53,
        DhcpServerId = 54,
        DHCPServerID = DhcpServerId,
        ParameterList = 55,
        ParamRequest = ParameterList,
        RenewalTime = 58,
        RenewTime = RenewalTime,
        RebindingTime = 59,
        VendorClassId = 60,
        ClientId = 61,
        FQDomainName = 81,
        RelayAgent = 82,
        /// <summary>
        /// First byte of the magic cookie 99.130.83.99 (RFC 2131) that opens the options.
        /// </summary>
        MagicCookie = 99,
        End = 255
    }

    public enum FlDhcpV6MessageTypes : byte
    {
        Solicit = 1,
        SolicitMessage = Solicit,
        Advertise = 2,
        AdvertiseMessage = Advertise,
        Request = 3,
        RequestMessage = Request,
        Confirm = 4,
        ConfirmMessage = Confirm,
        Renew = 5,
        RenewMessage = Renew,
        Rebind = 6,
        RebindMessage = Rebind,
        Reply = 7,
        ReplyMessage = Reply,
        Release = 8,
        ReleaseMessage = Release,
        Decline = 9,
        DeclineMessage = Decline,
        Reconfigure = 10,
        ReconfigureMessage = Reconfigure,
        InformationRequest = 11,
        InfoRequest = InformationRequest,
        InformationRequestMessage = InformationRequest,
        RelayForward = 12,
        Relay = RelayForward,
        RelayForwardMessage = RelayForward,
        RelayReply = 13,
        RelayReplyMessage = RelayReply
    }

    public enum FlDhcpV6OptCodes : ushort
    {
        ClientId = 1,
        ServerId = 2,
        IaNa = 3,
        IaTa = 4,
        IaAddress = 5,
        RequestOption = 6,
        Preference = 7,
        ElapsedTime = 8,
        RelayMessage = 9,
        Authentication = 11,
        Unicast = 12,
        StatusCode = 13,
        RapidCommit = 14,
        UserClass = 15,
        VendorClass = 16,
        VendorOptions = 17,
        InterfaceId = 18,
        ReconfigureMsg = 19,
        ReconfigureAccept = 20,
        DnsServers = 23,
        DomainSearchList = 24,
        IaPd = 25,
        IaPrefix = 26,
        Option254 = 254
    }

    public enum FlDhcpV6StatusCodes : ushort
    {
        Success = 0,
        UnspecFailure = 1,
        NoAddrsAvail = 2,
        NoBinding = 3,
        NotOnLink = 4,
        UseMulticast = 5
    }

    public enum FlDhcpV6DuidTypes : ushort
    {
        /// <summary>
        /// DUID type codes that open a DHCPv6 client or server identifier.
        /// </summary>
        DuidLLT = 1,
        DuidEn = 2,
        DuidLL = 3
    }

    /// <summary>
    /// Which IA option FlFactoryDhcpV6 puts in its messages.
    /// </summary>
    public enum FlFactoryDhcpV6IaType
    {
        /// <summary>
        /// No values are given, so these are 0, 1 and 2. They are not wire values.
        /// </summary>
        Address,
        TempAddress,
        Prefix
    }

    #endregion
}
