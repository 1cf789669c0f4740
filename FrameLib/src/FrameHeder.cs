/*
 * Byte- and ushort-backed enumerations name numeric header fields for PPP, PPPoE, spanning tree,
 * TCP options, router alerts and type-of-service, so raw field values can be cast to and from
 * them. Three are marked [Flags] and combine with bitwise OR; the others name single values.
 */
using System;

namespace FrameLib
{
    public enum PppLcpOptionType: byte
    {
        MaximumReceiveUnit = 0x01,
        AuthenticationProtocol = 0x03,
        QualityProtocol = 0x04,
        MagicNumber = 0x05,
        ProtocolFieldCompression = 0x07,
        AddressAndControlFieldCompression = 0x08
    }

    public enum PppLcpQualityProtocol: ushort
    {
        LinkQualityReport = 0xC025
    }

    public enum PppNcpOptionType: byte
    {
        IpAddresses = 0x01,
        IpCompressionProtocol = 0x02,
        IpAddress = 0x03,
        MobileIpv4 = 0x04,
        PrimaryDnsServerAddress = 0x81,
        PrimaryNbnsServerAddress = 0x82,
        SecondaryDnsServerAddress = 0x83,
        SecondaryNbnsServerAddress = 0x84
    }

    public enum PppPapCode: byte
    {
        AuthenticationRequest = 0x01,
        AuthenticationAck = 0x02,
        AuthenticationNak = 0x03,
        /// <summary>
        /// Accept and Reject reuse the Ack and Nak values, so 0x02 and 0x03 each carry two names
        /// and ToString may print either one.
        /// </summary>
        AuthenticationAccept = AuthenticationAck,
        AuthenticationReject = AuthenticationNak
    }

    public enum PppoeType: byte
    {
        T1 = 0x01
    }

    public enum PppoeVersion: byte
    {
        V1 = 0x01
    }

    public enum ReconfigureMessageOptionType: byte
    {
        Renew = 0x05,
        InformationRequest = 0x0B
    }

    public enum RouterAlert: ushort
    {
        Mld = 0,
        Rsvp = 1,
        ActiveNetworks = 2
    }

    [Flags]
    public enum RstpFlags: byte
    {
        None = 0x0,
        TopologyChange = 0x01,
        Proposal = 0x02,
        /// <summary>
        /// These two bits together form one field under mask 0x0C, read as (flags &amp; 0x0C)
        /// &gt;&gt; 2, so 0x08 gives 2 rather than a separate flag.
        /// </summary>
        PortRoleBit0 = 0x04,
        PortRoleBit1 = 0x08,
        Learning = 0x10,
        Fowarding = 0x20,
        Agreement = 0x40,
        TopologyChangeAcknowledgement = 0x80
    }

    public enum StpBpduType: byte
    {
        Configuration = 0x00,
        RapidOrMultipleSpanningTree = 0x02,
        TopologyChange = 0x80
    }

    [Flags]
    public enum StpConfigurationFlags: byte
    {
        None = 0x00,
        TopologyChange = 0x01,
        TopologyChangeAcknowledgement = 0x80
    }

    public enum StpProtocol: ushort
    {
        SpanningTreeProtocol = 0x0000
    }

    public enum StpVersion: byte
    {
        SpanningTree = 0x00,
        RapidSpanningTree = 0x02
    }

    public enum TcpOptionType: byte
    {
        EndOfOptionList = 0x00,
        NoOperation = 0x01,
        MaximumSegmentSize = 0x02
    }

    [Flags]
    public enum TosFlags: byte
    {
        /// <summary>
        /// Only bits 0x10 down to 0x02 are named, so a test such as (tos &amp; LowDelay) ignores
        /// the other bits and 0x12 reads as LowDelay plus MinimizeCost.
        /// </summary>
        None = 0x00,
        LowDelay = 0x10,
        HighThroughput = 0x08,
        HighReliability = 0x04,
        MinimizeCost = 0x02
    }
}
