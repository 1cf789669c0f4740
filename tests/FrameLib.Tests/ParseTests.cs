/*
 * Parses hand-written and factory-built frames with FlFrame and checks which layers and fields
 * come out. Many tests also turn the parsed frame back into bytes and compare them with the input,
 * so no byte may be lost. FlLore holds checks on parsed frames, such as checksum validity and
 * IGMP/MLD report meaning. FlFactory builds DHCPv4 and IGMPv1 frames, and they are reparsed from
 * their bytes. MAC A is the source address in most frames below.
 */
using System.Linq;
using FrameLib;
using Utilities;
using Xunit;

namespace FrameLib.Tests
{
    /// <summary>
    /// Bytes written by hand or built by the factories, parsed into FlFrame layers.
    /// </summary>
    public class ParseTests
    {
        // 10.0.0.1:1234 -> 10.0.0.2:5001, 4 data bytes, behind an S-tag (VLAN 10) and a C-tag
        // (PCP 5, VLAN 100), padded to 60.
        static readonly byte[] QinQUdp = Hex.Pad(60,
            "66778899aabb 001122334455 88a8 000a 8100 a064 0800",
            "4500 0020 0001 0000 4011 66ca 0a000001 0a000002",
            "04d2 1389 000c 4dbb cafebabe");

        [Fact]
        public void VlanTaggedUdp_LayersAndFieldsAreRead()
        {
            // The default parse reads 0x88a8 and 0x8100 as VLAN tag types, so both tags are peeled
            // off before the IPv4 EtherType.
            var f = new FlFrame(QinQUdp);

            // Tags are listed outer first, in the order they appear on the wire.
            Assert.Equal(new ushort[] { 0x88a8, 0x8100 }, f.Eth.Vlans.Select(v => (ushort)v.Type));
            // ToU16 returns the whole 16-bit tag control field and not just the VLAN ID. 0xa064
            // holds PCP 5 in its top three bits and VLAN 100 (0x064) in its low twelve.
            Assert.Equal(new ushort[] { 10, 0xa064 }, f.Eth.Vlans.Select(v => v.Vlan.ToU16()));
            Assert.Equal(EthTypes.Ipv4, f.Eth.Type);
            Assert.Equal(new IpAddress("10.0.0.1"), f.Ipv4.Ipv4.Source);
            Assert.Equal(new IpAddress("10.0.0.2"), f.Ipv4.Ipv4.Dest);
            Assert.Equal(1234, (int)f.Ipv4.Udp.Udp.SourcePort);
            Assert.Equal(5001, (int)f.Ipv4.Udp.Udp.DestinationPort);
            // Verifies the IPv4 header checksum 66ca stored in the bytes against the parsed
            // header.
            Assert.True(new FlLore().Ipv4.HasValidChecksum(f));
            // The round trip includes the zero padding up to 60 bytes, so the padding must be kept
            // as well.
            Assert.Equal(QinQUdp, f.ToBytes());

            // 0x9100 is a tag only when the caller names it as one.
            byte[] alt = (byte[])QinQUdp.Clone();
            // Bytes 12–13 follow the two 6-byte MAC addresses and hold the outer tag type.
            alt[12] = 0x91;
            alt[13] = 0x00;
            // With 0x9100 unknown, the parser stops at the first EtherType and reads no tags.
            Assert.Null(new FlFrame(alt).Eth.Vlans.FirstOrDefault());
            // The second constructor argument adds 0x9100 as a tag type, so the outer and the
            // inner 0x8100 tag are both read.
            Assert.Equal(2, new FlFrame(alt, 0x9100).Eth.Vlans.Count);
        }

        [Fact]
        public void DhcpV6PortWithOtherPayload_KeepsEveryByte()
        {
            // UDP 546 -> 547 whose first payload byte (0xff) is no DHCPv6 message type.
            byte[] bytes = Hex.Pad(60,
                "66778899aabb 001122334455 0800",
                "4500 0020 0002 0000 4011 66c9 0a000001 0a000002",
                "0222 0223 000c e78b ff000102");

            // UDP ports 546→547 alone would point at DHCPv6, but the payload is what decides.
            var f = new FlFrame(bytes);

            // The payload's first byte is no DHCPv6 message type, so no DHCPv6 layer is built.
            Assert.Null(f.Ipv4.Udp.DhcpV6);
            // The rejected payload still has to come back unchanged in the serialized bytes.
            Assert.Equal(bytes, f.ToBytes());
        }

        [Fact]
        public void Ipv6HopByHopOptionAbove0x80_IsRead()
        {
            // Hop-by-hop header with a Jumbo Payload option (type 0xc2), then UDP.
            byte[] bytes = Hex.Bytes(
                "66778899aabb 001122334455 86dd",
                "6000 0000 0010 00 40 20010db8000000000000000000000001 20010db8000000000000000000000002",
                "11 00 c2 04 00000000",
                "04d2 1389 0008 8c0e");

            // IPv6 next header 0 selects hop-by-hop. That header's own next header 0x11 leads on
            // to UDP.
            var f = new FlFrame(bytes);

            // Single() asserts exactly one extension header. The header's length byte 0 means 8
            // bytes: 2 header bytes, then option c2 with 4 data bytes.
            var hopByHop = (FlIpv6ExtHdrHopByHop)f.Ipv6.Ipv6.ExtHdrs.Single();
            // The option type has its high bits set, and it must still map to the Jumbo Payload
            // class.
            Assert.IsType<FlIpv6ExtHdrOptionJumboPayload>(hopByHop.Options.Single());
            Assert.Equal(5001, (int)f.Ipv6.Udp.Udp.DestinationPort);
            Assert.Equal(bytes, f.ToBytes());
        }

        [Fact]
        public void LoreChecks_OnCapturedIgmpV3AndMldV2()
        {
            // The IPv4 headers below have IHL 6. The extra 4-byte word 94040000 is the Router
            // Alert option, so IGMP starts at byte 38.
            var lore = new FlLore();
            var join = new FlFrame(Hex.Pad(60,
                "01005e000016 001122334455 0800",
                "4600 0028 0000 0000 0102 3ab9 0a000001 e0000016 94040000",
                "22 00 e8f9 0000 0001 04 00 0000 ef010203"));
            // The same report with CHANGE_TO_INCLUDE and no sources: a leave.
            var leave = new FlFrame(Hex.Pad(60,
                "01005e000016 001122334455 0800",
                "4600 0028 0000 0000 0102 3ab9 0a000001 e0000016 94040000",
                "22 00 e9f9 0000 0001 03 00 0000 ef010203"));
            // Type 0x11 query with max response 0x7f and group 0.0.0.0.
            var generalQuery = new FlFrame(Hex.Pad(60,
                "01005e000001 001122334455 0800",
                "4600 0024 0000 0000 0102 39d5 0a0000fe e0000001 94040000",
                "11 7f ec03 00000000 02 7d 0000"));

            // Looks for the Router Alert option in the IPv4 options.
            Assert.True(lore.Ipv4.HasRouterAlert(join));
            Assert.True(lore.IgmpV3.IsReportForJoin(join));
            Assert.False(lore.IgmpV3.IsReportForLeave(join));
            Assert.True(lore.IgmpV3.HasGrp(join, new IpAddress("239.1.2.3")));
            Assert.False(lore.IgmpV3.HasGrp(join, new IpAddress("239.1.2.4")));
            Assert.True(lore.IgmpV3.HasRecord(join, new IpAddress("239.1.2.3"), FlIgmpV3RecordType.ChangeToExclude));
            Assert.True(lore.IgmpV3.HasValidChecksum(join));
            // The frame differs from the join only in the record type (03) and its checksum.
            Assert.True(lore.IgmpV3.IsReportForLeave(leave));
            Assert.False(lore.IgmpV3.IsReportForJoin(leave));
            Assert.True(lore.IgmpV3.IsGeneralQuery(generalQuery));
            // The group address is zero, so this is a general query and not a group query.
            Assert.False(lore.IgmpV3.IsGroupQuery(generalQuery));
            Assert.True(lore.IgmpV3.HasMaxResponseTime(generalQuery, 0x7f));

            // Serializes the parsed join so the corrupt copy starts from a known-good checksum.
            byte[] bad = join.ToBytes();
            // 14 Ethernet + 24 IPv4 bytes put IGMP at 38, so byte 41 is the checksum's low byte.
            bad[41] ^= 1;
            Assert.False(lore.IgmpV3.HasValidChecksum(new FlFrame(bad)));

            // Hop-by-hop with Router Alert and PadN, then an MLDv2 report (0x8f) with one
            // CHANGE_TO_EXCLUDE record for ff05::1:3.
            var mld = new FlFrame(Hex.Bytes(
                "333300000016 001122334455 86dd",
                "6000 0000 0024 00 01 fe800000000000000000000000000001 ff020000000000000000000000000016",
                "3a 00 05 02 0000 01 00",
                "8f 00 7003 0000 0001 04 00 0000 ff050000000000000000000000010003"));
            Assert.True(lore.MldV2.IsReportForJoin(mld));
            Assert.True(lore.MldV2.HasGrp(mld, new Ipv6Address("ff05::1:3")));
            Assert.True(lore.MldV2.HasValidChecksum(mld));
            // A source matches only if both the Ethernet source MAC A and the IPv6 source fe80::1
            // agree.
            Assert.True(lore.MldV2.HasSrc(mld, new FlUtilSourceIpv6(A, new Ipv6Address("fe80::1"))));
        }

        [Fact]
        public void DhcpV4FromFactory_EveryOptionIsRead()
        {
            // Factory output is serialized and parsed again, so both the builder and the parser
            // are exercised.
            var factory = new FlFactory();
            var discover = new FlFrame(factory.DhcpV4.Discovery(A, 0x12345678).ToBytes());
            // Options[1] is read as the message-type option. The last option must be End.
            var option = (FlBootpDhcpOption)discover.Ipv4.Udp.BootP.BootP.Options[1];
            Assert.Equal(FlDhcpMessageType.Discover, option.MessageType);
            Assert.Equal(FlBootpOptionType.End, discover.Ipv4.Udp.BootP.BootP.Options.Last().Type);
            // An empty Trailer means every byte of the built frame was used by some layer.
            Assert.Empty(discover.Trailer);

            // Compares option types in order between the built and the reparsed frame. A missing,
            // extra or reordered option fails the test.
            var built = factory.DhcpV4.RenewRequest(A, B, new IpAddress("10.0.0.2"), new IpAddress("10.0.0.1"), 7);
            var request = new FlFrame(built.ToBytes());
            Assert.Equal(built.Ipv4.Udp.BootP.BootP.Options.Select(o => o.Type), request.Ipv4.Udp.BootP.BootP.Options.Select(o => o.Type));
            Assert.Empty(request.Trailer);
            // A default-constructed BootP layer must still describe itself without failing.
            Assert.NotEmpty(new FlFrameBootP().ToString());
        }

        [Fact]
        public void LldpAndPppoe_ValuesOfOtherKindsAndLengthsAreSkipped()
        {
            // Chassis ID "switch-1" (subtype 7, local), Port ID (MAC), an organizationally specific
            // TLV of subtype 9 with two bytes, TTL 120, End.
            var lldp = new FlFrame(Hex.Pad(60,
                "0180c200000e 001122334455 88cc",
                "0209 07 7377697463682d31 0407 03 001122334455 fe06 00120f 09 abcd 0602 0078 0000"));
            // The organizationally specific TLV with an unknown subtype still takes its place in
            // the list, and its bytes are skipped. The TTL and End TLVs after it must still line
            // up.
            Assert.Equal(new[] { LldpTlvTypes.ChassisID, LldpTlvTypes.PortID, LldpTlvTypes.OrganizationallySpecific, LldpTlvTypes.TimeToLive, LldpTlvTypes.EndOfLldpDu },
                lldp.Lldp.Lldp.Tlvs.Take(5).Select(t => t.Type).ToArray());
            // TTL 0x0078 = 120, the fourth TLV.
            Assert.Equal(120, ((FlLldpTimeToLive)lldp.Lldp.Lldp.Tlvs[3].Value).TimeToLive);

            // PADO: AC-Name "ac", PPP-Max-Payload 1500 (0x0120, a type FrameLib has no class for),
            // Service-Name "".
            byte[] pado = Hex.Pad(60, "ffffffffffff 001122334455 8863", "11 07 0000 0010 0102 0002 6163 0120 0002 05dc 0101 0000");
            // The PPPoE length 0x0010 = 16 covers three tags: (4+2) + (4+2) + (4+0).
            var f = new FlFrame(pado);
            // The 0x0120 tag has no class of its own but keeps its type and place.
            Assert.Equal(new ushort[] { 0x0102, 0x0120, 0x0101 }, f.PppoeDiscovery.Pppoe.Tags.Select(t => (ushort)t.Type).ToArray());
            // The unknown tag's bytes must reappear in the output.
            Assert.Equal(pado, f.ToBytes());
        }

        [Fact]
        public void IgmpV1Query_GeneralOnlyForGroupZero()
        {
            var lore = new FlLore();
            var server = new FlUtilSourceIpv4(A, new IpAddress("10.0.0.1"));
            var factory = new FlFactory();
            // Query builds a query for group zero, which is the only case counted as general.
            Assert.True(lore.IgmpV1.IsGeneralQuery(new FlFrame(factory.IgmpV1.Query(server).ToBytes())));
            // A group-specific query names a group, so it is not general.
            Assert.False(lore.IgmpV1.IsGeneralQuery(new FlFrame(factory.IgmpV1.GsQuery(server, new IpAddress("239.1.2.3")).ToBytes())));
        }

        [Fact]
        public void DhcpV6Reply_UnknownDnsAndEmptyLastOptionsAreRead()
        {
            // Client-Id, an FQDN option (39) that FrameLib has no code for, DNS servers and an
            // empty Rapid Commit as the last four bytes.
            var f = new FlFrame(Hex.Bytes(
                "666666666666 001122334455 86dd",
                "6000 0000 0039 11 40 fe800000000000000000000000000001 fe800000000000000000000000000002",
                "0223 0222 0039 0000",
                "07 123456 0001 000a 00030001001122334455 0027 0003 016100",
                "0017 0010 20010db8000000000000000000000053 000e 0000"));

            // The FQDN option (0x0027) is missing from the list: an unknown code is skipped by its
            // length, and the parser goes on. Rapid Commit has length 0 and ends exactly at the
            // UDP length of 57 (8 + 4 + 14 + 7 + 20 + 4).
            Assert.Equal(new[] { FlDhcpV6OptCodes.ClientId, FlDhcpV6OptCodes.DnsServers, FlDhcpV6OptCodes.RapidCommit },
                f.Ipv6.Udp.DhcpV6.DhcpV6.Options.Select(o => o.OptionCode).ToArray());
        }

        [Fact]
        public void EapolRc4Key_SignatureIs16Bytes()
        {
            // RC4 descriptor: key length 13, replay counter 1, zero IV, index 0x80, zero signature,
            // then the 13-byte key.
            byte[] bytes = Hex.Bytes(
                "0180c2000003 001122334455 888e",
                "01 03 0039 01 000d 0000000000000001", Hex.Zeros(16), "80", Hex.Zeros(16),
                "33333333333333333333333333");

            // The EAPOL body length 0x0039 = 57 = 1 + 2 + 8 + 16 + 1 + 16 + 13, ending with the
            // key.
            var f = new FlFrame(bytes);

            var rc4 = (FlLayerEapolKeyDescriptorRC4)((FlLayerEapolDataKey)f.Eapol.Eapol.PacketData).KeyDescriptor;
            // The key starts right after a 16-byte signature. A different signature length would
            // shift the key off the 0x33 bytes.
            Assert.Equal(Enumerable.Repeat((byte)0x33, 13), rc4.Key);
            Assert.Equal(bytes, f.ToBytes());
        }

        [Fact]
        public void LlcControlFields_AreReadAsIeee8022()
        {
            // S-format RR with N(R) 0, then an I-format with N(S) 9, the poll bit and N(R) 0.
            var s = new FlFrame(Hex.Pad(60, "0180c2000000 001122334455 0004", "f0 f0 0100"));
            // The 802.3 length 0004 covers DSAP, SSAP and a 2-byte control field.
            byte[] iBytes = Hex.Pad(60, "0180c2000000 001122334455 0004", "f0 f0 1201");
            var i = new FlFrame(iBytes);

            // Control byte 0x01 has low bits 01, which select S-format. The second byte 0x00 gives
            // N(R) 0.
            Assert.IsType<LlcControlFieldSFormat>(s.Llc.Llc.ControlField);
            // 0x12 has bit 0 clear, so it is I-format. N(S) = 0x12 >> 1 = 9, and 0x01 sets the
            // poll bit with N(R) 0.
            var control = Assert.IsType<LlcControlFieldIFormat>(i.Llc.Llc.ControlField);
            Assert.Equal(9, control.SenderSendSequenceNumber);
            Assert.True(control.PollBit);
            Assert.Equal(0, control.SenderReceiveSequenceNumber);
            Assert.Equal(iBytes, i.ToBytes());
        }

        [Fact]
        public void Ipv6Fragment_MoreFragmentsBitIsNotTheLast()
        {
            // Fragment header with offset 0 and M = 1, then the UDP header of the first fragment.
            var f = new FlFrame(Hex.Bytes(
                "66778899aabb 001122334455 86dd",
                "6000 0000 0018 2c 40 20010db8000000000000000000000001 20010db8000000000000000000000002",
                "11 00 0001 00001234",
                "04d2 1389 0018 0000 0102030405060708"));

            // IPv6 next header 0x2c selects the fragment header. Its field 0x0001 gives offset 0
            // with the M bit set.
            var fragment = (FlIpv6ExtHdrFragmentHeader)f.Ipv6.Ipv6.ExtHdrs.Single();
            // M = 1 means more fragments follow, so this one is not the last.
            Assert.False(fragment.Offset.IsLastFragment);
        }

        /// <summary>
        /// Source MAC in the hand-written frames and the factory frames.
        /// </summary>
        static readonly MacAddress A = new MacAddress("00:11:22:33:44:55");
        /// <summary>
        /// Destination MAC in several frames and the server MAC in RenewRequest.
        /// </summary>
        static readonly MacAddress B = new MacAddress("66:77:88:99:aa:bb");
    }
}
