/*
 * Each test builds frames through the shared factories, serializes them with ToBytes and compares
 * the result with expected bytes written as hex strings grouped by header. Hex.Bytes joins the
 * strings as they stand, while Hex.Pad takes a frame length as its first argument and is used
 * where the frame is shorter than that length. The DAD and Router Advertisement test checks single
 * fields instead: one on the built frame, the other after parsing the frame back from its bytes.
 */
using System.Collections.Generic;
using System.Linq;
using FrameLib;
using Utilities;
using Xunit;

namespace FrameLib.Tests
{
    /// <summary>
    /// Frames built by the FlFactory* factories, compared with bytes written out field by field
    /// from the protocol documents. Checksums were summed by hand (RFC 1071).
    /// </summary>
    public class FactoryTests
    {
        /// <summary>
        /// A and B appear in the expected bytes as 001122334455 and 66778899aabb, so changing
        /// either breaks every hex string that contains it.
        /// </summary>
        static readonly MacAddress A = new MacAddress("00:11:22:33:44:55");
        static readonly MacAddress B = new MacAddress("66:77:88:99:aa:bb");
        static readonly FlFactory Factory = new FlFactory();

        [Fact]
        public void Layer2Frames_ArpPppoeLldpStpEapol()
        {
            // The 14-byte Ethernet header plus the 28-byte ARP body make 42 bytes, short of 60, so
            // the expected bytes go through Hex.Pad(60, ...).
            Assert.Equal(Hex.Pad(60,
                "ffffffffffff 001122334455 0806",
                "0001 0800 06 04 0001 001122334455 c0a8010a 000000000000 c0a80101"),
                Factory.Arp.ArpRequest(A, new IpAddress("192.168.1.10"), new IpAddress("192.168.1.1")).ToBytes());

            // PADI: ver/type 0x11, code 0x09, session 0, length 7; Service-Name tag "isp".
            Assert.Equal(Hex.Pad(60,
                "ffffffffffff 001122334455 8863",
                "11 09 0000 0007 0101 0003 697370"),
                Factory.PppoeDiscovery.Initiation(A, "isp").ToBytes());

            // Chassis ID (subtype 4, MAC), Port ID (subtype 3, MAC), TTL 120, End of LLDPDU.
            var lldp = new FlLayerLldp(new List<FlLldpTlv> {
                new FlLldpTlv(LldpTlvTypes.ChassisID, 7, new FlLldpChassisId(LldpChassisIdSubtypes.MacAddress, A)),
                new FlLldpTlv(LldpTlvTypes.PortID, 7, new FlLldpPortId(LldpPortIdSubtypes.MacAddress, A)),
                new FlLldpTlv(LldpTlvTypes.TimeToLive, 2, new FlLldpTimeToLive(120)),
                new FlLldpTlv(LldpTlvTypes.EndOfLldpDu, 0, new FlLldpEndOfLldpdu()) });
            // Each LLDP TLV header holds a 7-bit type and a 9-bit length. For Chassis ID, type 1
            // and length 7 give 0x0207; Port ID (type 2) gives 0x0407, and TTL (type 3, length 2)
            // gives 0x0602.
            Assert.Equal(Hex.Pad(60,
                "0180c200000e 001122334455 88cc",
                "0207 04 001122334455 0407 03 001122334455 0602 0078 0000"),
                new FlFactoryLldp().ConstructLldpFrame(A, lldp).ToBytes());

            // 802.3 length 7 = LLC (42 42 03) + TCN BPDU (protocol 0, version 0, type 0x80).
            Assert.Equal(Hex.Pad(60,
                "0180c2000000 001122334455 0007",
                "42 42 03 0000 00 80"),
                Factory.Stp.TopologyChange(new MacAddress("01:80:c2:00:00:00"), A).ToBytes());

            // EAPOL v2 EAP-Packet, length 7: EAP Request id 5, length 7, type Identity, "hi".
            Assert.Equal(Hex.Pad(60,
                "0180c2000003 001122334455 888e",
                "02 00 0007 01 05 0007 01 6869"),
                Factory.Eapol.EapolPacket(A, B, new FlLayerEapPacketRequest(5,
                    new FlLayerEapTypeValue(FlLayerEapTypeCode.Identity, new byte[] { 0x68, 0x69 }))).ToBytes());
        }

        /// <summary>
        /// This frame is longer than 60 bytes, so Hex.Bytes is used without padding. The BOOTP body
        /// is 236 fixed bytes plus the 4-byte cookie, 3 bytes of option 53 and 1 End byte, 244 in
        /// all. With the UDP header that is 252 (0x00fc), and with the IP header 272 (0x0110).
        /// </summary>
        [Fact]
        public void Ipv4Frames_DhcpDiscoverIcmpEchoIgmpV3Report()
        {
            // 0.0.0.0:68 -> 255.255.255.255:67, TTL 1; BOOTP request xid 0x12345678, chaddr A,
            // magic cookie, option 53 = Discover, End.
            Assert.Equal(Hex.Bytes(
                "ffffffffffff 001122334455 0800",
                "4500 0110 0000 0000 0111 b8de 00000000 ffffffff",
                "0044 0043 00fc 3943",
                "01 01 06 00 12345678 0000 0000 00000000 00000000 00000000 00000000",
                "001122334455" + Hex.Zeros(10) + Hex.Zeros(64) + Hex.Zeros(128),
                "63825363 350101 ff"),
                Factory.DhcpV4.Discovery(A, 0x12345678).ToBytes());

            Assert.Equal(Hex.Pad(60,
                "66778899aabb 001122334455 0800",
                "4500 0020 0000 0000 0101 a5db 0a000001 0a000002",
                "08 00 595d 0102 0003 deadbeef"),
                Factory.IcmpV4.Echo(B, new IpAddress("10.0.0.2"), A, new IpAddress("10.0.0.1"), 0x0102, 3,
                    new byte[] { 0xde, 0xad, 0xbe, 0xef }).ToBytes());

            // To 224.0.0.22 with the Router Alert option; one CHANGE_TO_EXCLUDE record for
            // 239.1.2.3 with no sources (a join).
            Assert.Equal(Hex.Pad(60,
                "01005e000016 001122334455 0800",
                "4600 0028 0000 0000 0102 3ab9 0a000001 e0000016 94040000",
                "22 00 e8f9 0000 0001 04 00 0000 ef010203"),
                Factory.IgmpV3.Join(new FlUtilSourceIpv4(A, new IpAddress("10.0.0.1")),
                    new FlIgmpV3Record(FlIgmpV3RecordType.ChangeToExclude, new IpAddress("239.1.2.3"), new IpAddress[0], new byte[0])).ToBytes());
        }

        [Fact]
        public void Ipv6Frames_NeighborSolicitationMldV2Report()
        {
            // The payload length of 0x18 (24) covers the 4-byte ICMPv6 header, 4 reserved bytes
            // and the 16-byte target, since NeighborSolicitation adds no option. Hop limit ff
            // comes from the factory's Common method.
            Assert.Equal(Hex.Bytes(
                "3333ff000002 001122334455 86dd",
                "6000 0000 0018 3a ff fe800000000000000000000000000001 ff0200000000000000000001ff000002",
                "87 00 7da1 00000000 fe800000000000000000000000000002"),
                Factory.IcmpV6.NeighborSolicitation(A, new MacAddress("33:33:ff:00:00:02"), new Ipv6Address("fe80::1"),
                    new Ipv6Address("ff02::1:ff00:2"), new Ipv6Address("fe80::2")).ToBytes());

            // Hop-by-hop header with Router Alert (MLD) and PadN, then a v2 report with one
            // CHANGE_TO_EXCLUDE record for ff05::1:3.
            Assert.Equal(Hex.Bytes(
                "333300000016 001122334455 86dd",
                "6000 0000 0024 00 01 fe800000000000000000000000000001 ff020000000000000000000000000016",
                "3a 00 05 02 0000 01 00",
                "8f 00 7003 0000 0001 04 00 0000 ff050000000000000000000000010003"),
                Factory.MldV2.Join(new FlUtilSourceIpv6(A, new Ipv6Address("fe80::1")),
                    new FlMldV2Record(FlMldV2RecordType.ChangeToExclude, new Ipv6Address("ff05::1:3"), new Ipv6Address[0], new byte[0])).ToBytes());
        }

        [Fact]
        public void Ipv6DadSolicitationAndRouterAdvertisement_ReachTheNodeAndCarryThePrefix()
        {
            // No destination MAC is passed; the factory derives it from the solicited-node
            // address.
            var dad = Factory.IcmpV6.NeighborSolicitationDaD(A, new Ipv6Address("ff02::1:ff00:2"), new Ipv6Address("fe80::2"));
            Assert.Equal(new MacAddress("33:33:ff:00:00:02"), dad.Eth.Dest);

            // Parsing the bytes back through the FlFrame constructor checks the decoded form, not
            // just the objects the factory assembled.
            var ra = new FlFrame(Factory.IcmpV6.RouterAdvertisement(B, new Ipv6Address("fe80::1"), A, new Ipv6Address("fe80::2"),
                new Ipv6Address("2001:db8::")).ToBytes());
            // Single throws unless exactly one prefix option is present, so a missing or
            // duplicated option fails the test.
            var prefix = ((FlLayerIcmpV6DataNDRouterAdvertise)ra.Ipv6.IcmpV6.IcmpV6.Data).Options.OfType<FlIcmpV6NdPrefixInfoOption>().Single();
            Assert.Equal(new Ipv6Address("2001:db8::"), prefix.Prefix);
            Assert.Equal(FlIcmpV6OnOff.On, prefix.AutonomousConfigFlag);
        }

        [Fact]
        public void DhcpV6RelayReplies_GoToTheServerPort()
        {
            var client = new Ipv6Address("fe80::2");
            var server = new Ipv6Address("fe80::1");
            // Both relay-reply builders are checked, by their UDP destination port only.
            Assert.Equal(FlUdpPorts.DhcpV6Server,
                Factory.DhcpV6.RelayBasicReply(A, B, client, server, 7, 0, 0, null, 1).Ipv6.Udp.Udp.DestinationPort);
            Assert.Equal(FlUdpPorts.DhcpV6Server,
                Factory.DhcpV6.RelayBasicReplyOneOpt(A, B, client, server, 7, 0, 0, null, 1).Ipv6.Udp.Udp.DestinationPort);
        }

        /// <summary>
        /// Data offset 5 and flags 0x10 appear as 5010. The 20-byte TCP header plus 6 padding bytes
        /// gives the TCP length of 26 named above.
        /// </summary>
        [Fact]
        public void FiveTupleFrames_TcpAndUdpChecksumsCoverThePadding()
        {
            // 60-byte frames: the IPv4 length (46) counts the padding, so the TCP and UDP
            // checksums do too (TCP length 26, UDP length 26).
            Assert.Equal(Hex.Pad(60,
                "66778899aabb 001122334455 0800",
                "4500 002e 0000 0000 6406 42c8 0a000001 0a000002",
                "04d2 0050 0000caca 0000d0d0 5010 0600 f50e 0000"),
                FrameFactory.ConstructFrame(new FlEthAndFiveTuple(A, B,
                    new FlFiveTuple(new IpAddress("10.0.0.1"), new IpAddress("10.0.0.2"), 1234, 80, 6)), 0, 60).ToBytes());

            // The UDP length field 0x001a (26) is the 8-byte header plus 18 padding bytes,
            // matching the IPv4 length of 46 minus its 20-byte header.
            Assert.Equal(Hex.Pad(60,
                "66778899aabb 001122334455 0800",
                "4500 002e 0000 0000 6411 42bd 0a000001 0a000002",
                "04d2 1389 001a d35c"),
                FrameFactory.ConstructFrame(new FlEthAndFiveTuple(A, B,
                    new FlFiveTuple(new IpAddress("10.0.0.1"), new IpAddress("10.0.0.2"), 1234, 5001, 17)), 0, 60).ToBytes());

            // At 70 bytes the IPv6 frame is 14 + 40 + 16, so the payload length and the UDP length
            // are both 0x10, again counting 8 padding bytes. The hop limit is 0x64 (100).
            Assert.Equal(Hex.Pad(70,
                "66778899aabb 001122334455 86dd",
                "6000 0000 0010 11 64 20010db8000000000000000000000001 20010db8000000000000000000000002",
                "04d2 1389 0010 8bfe"),
                FrameFactory.ConstructFrame(new FlEthAndFiveTuple(A, B,
                    new FlFiveTuple(new Ipv6Address("2001:db8::1"), new Ipv6Address("2001:db8::2"), 1234, 5001, 17)), 0, 70).ToBytes());
        }
    }
}
