/*
 * Builds PPPoE session-stage frames that carry IPv4, a TkPppPayload, LCP, CHAP, NCP or ICMP echo
 * traffic. Each method builds or receives the inner layer and gets a frame from Common with the
 * session EtherType. It then sets the PPPoE code to Session, sets the session id and the PPP
 * protocol that matches the attached layer, and attaches that layer. FillDynamicFields runs on the
 * whole frame last. Unlike the discovery factory, no method here calls FixPadding.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlFactoryPppoeSession
    {
        /// <summary>
        /// The ipv4 frame is attached by reference, not copied, so the returned frame and the
        /// caller share it.
        /// </summary>
        public FlFrame Ipv4(MacAddress source, MacAddress dest, UInt16 sessionId, FlFrameIpv4 ipv4)
        {
            FlFrame ret = this.Common(source, dest);

            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            // The Protocol value has to name the same kind of layer that is attached below it.
            // This holds in every method of the class.
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.Ipv4;
            ret.PppoeSession.Ipv4 = ipv4;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The raw bytes are wrapped in a TkPppPayload layer, and Protocol is set to TkPppPayload
        /// to match.
        /// </summary>
        public FlFrame TkPppPayload(MacAddress source, MacAddress dest, UInt16 sessionId, byte[] payload)
        {
            FlFrame ret = this.Common(source, dest);

            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.TkPppPayload;
            ret.PppoeSession.TkPppPayload = new FlFrameTkPppPayload(new FlLayerTkPppPayload(payload));
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The request lists three options in this order: maximum receive unit 1492, CHAP
        /// authentication, then the caller's magic number.
        /// </summary>
        public FlFrame PppLcpConfigureRequest(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier, UInt32 magicNumber)
        {
            FlLayerPppLcpDataConfigure data = new FlLayerPppLcpDataConfigure();
            data.Code = PppLcpCode.ConfigureRequest;
            data.Identifier = identifier;
            data.Options.Add(new FlLayerPppLcpOptionMaximumReceiveUnit() { MaximumReceiveUnit = 1492 });
            data.Options.Add(new FlLayerPppLcpOptionAuthenticationProtocol() { AuthenticationProtocol = PppLcpAuthenticationProtocol.ChallengeHandshakeAuthentication });
            data.Options.Add(new FlLayerPppLcpOptionMagicNumber() { MagicNumber = magicNumber });

            // The LCP layer is built fully before Common runs. It is then attached, and
            // FillDynamicFields sees it complete.
            FlFramePppLcp lcp = new FlFramePppLcp();
            lcp.PppLcp.Data = data;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppLcp;
            ret.PppoeSession.PppLcp = lcp;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The ack carries only the magic-number option. The identifier is taken as passed and is
        /// not checked against any request.
        /// </summary>
        public FlFrame PppLcpConfigureAck(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier, UInt32 magicNumber)
        {
            FlLayerPppLcpDataConfigure data = new FlLayerPppLcpDataConfigure();
            data.Code = PppLcpCode.ConfigureAck;
            data.Identifier = identifier;
            data.Options.Add(new FlLayerPppLcpOptionMagicNumber() { MagicNumber = magicNumber });

            FlFramePppLcp lcp = new FlFramePppLcp();
            lcp.PppLcp.Data = data;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppLcp;
            ret.PppoeSession.PppLcp = lcp;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The reject lists the maximum receive unit 1492 and the magic number, but not the
        /// authentication option.
        /// </summary>
        public FlFrame PppLcpConfigureReject(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier, UInt32 magicNumber)
        {
            FlLayerPppLcpDataConfigure data = new FlLayerPppLcpDataConfigure();
            data.Code = PppLcpCode.ConfigureReject;
            data.Identifier = identifier;
            data.Options.Add(new FlLayerPppLcpOptionMaximumReceiveUnit() { MaximumReceiveUnit = 1492 });
            data.Options.Add(new FlLayerPppLcpOptionMagicNumber() { MagicNumber = magicNumber });

            FlFramePppLcp lcp = new FlFramePppLcp();
            lcp.PppLcp.Data = data;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppLcp;
            ret.PppoeSession.PppLcp = lcp;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The name is fixed as "AcTester". No challenge value is assigned here, so that field
        /// keeps whatever a new FlLayerPppChapDataValueAndName holds.
        /// </summary>
        public FlFrame PppChapChallenge(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier)
        {
            FlLayerPppChapDataValueAndName data = new FlLayerPppChapDataValueAndName();
            data.Code = PppChapCode.Challenge;
            data.Identifier = identifier;
            data.Name = "AcTester";

            FlFramePppChap chap = new FlFramePppChap();
            chap.PppChap.Data = data;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppChap;
            ret.PppoeSession.PppChap = chap;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// The caller chooses the CHAP code, so this one method builds any message-carrying CHAP
        /// packet. messStr is stored as given.
        /// </summary>
        public FlFrame PppChapResponse(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier, PppChapCode chapCode, string messStr)
        {
            FlLayerPppChapDataMessage data = new FlLayerPppChapDataMessage();
            data.Code = chapCode;
            data.Identifier = identifier;
            data.Message = messStr;

            FlFramePppChap chap = new FlFramePppChap();
            chap.PppChap.Data = data;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppChap;
            ret.PppoeSession.PppChap = chap;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Only the code and identifier are set, and no NCP options are added.
        /// </summary>
        public FlFrame PppNcpResponse(MacAddress sourceMac, MacAddress destMac, UInt16 sessionId, Byte identifier, PppNcpCode ncpCode)
        {
            FlFramePppNcp ncp = new FlFramePppNcp();
            ncp.PppNcp.Code = ncpCode;
            ncp.PppNcp.Identifier = identifier;

            FlFrame ret = this.Common(sourceMac, destMac);
            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;
            ret.PppoeSession.Pppoe.SessionId = sessionId;
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.PppNcp;
            ret.PppoeSession.PppNcp = ncp;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Builds an ICMP echo request inside IPv4 inside the PPPoE session. The ICMP layer is
        /// wrapped in an FlFrameIcmpV4 before it is hung on the IPv4 frame.
        /// </summary>
        public FlFrame PppoePingRequest(MacAddress sourceMac, MacAddress destMac, IpAddress sourceIp, IpAddress destIp, ushort identifier, ushort seqNumber, byte[] data)
        {
            FlFrame ret = this.Common(sourceMac, destMac);

            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;

            FlFrameIpv4 ip = new FlFrameIpv4();
            ip.Ipv4.Dest = destIp;
            ip.Ipv4.Source = sourceIp;
            ip.Ipv4.Protocol = IpProtocol.Icmp;
            // A TimeToLive of 1 means any router that forwards the packet decrements it to zero
            // and discards it.
            ip.Ipv4.TimeToLive = 1;

            FlLayerIcmpV4 icmp = new FlLayerIcmpV4();
            FlLayerIcmpV4DataEcho ec = new FlLayerIcmpV4DataEcho(identifier, seqNumber, data);
            icmp.Data = ec;

            FlFrameIcmpV4 frameIcmp = new FlFrameIcmpV4();
            frameIcmp.IcmpV4 = icmp;
            ip.IcmpV4 = frameIcmp;

            // Protocol is set only after the IPv4 frame is complete, and FillDynamicFields then
            // works through every layer.
            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.Ipv4;
            ret.PppoeSession.Ipv4 = ip;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Matches PppoePingRequest except that the data is an echo reply. The caller supplies the
        /// addresses already swapped.
        /// </summary>
        public FlFrame PppoePingReply(MacAddress sourceMac, MacAddress destMac, IpAddress sourceIp, IpAddress destIp, ushort identifier, ushort seqNumber, byte[] data)
        {
            FlFrame ret = this.Common(sourceMac, destMac);

            ret.PppoeSession.Pppoe.Code = FlPppoeCode.Session;

            FlFrameIpv4 ip = new FlFrameIpv4();
            ip.Ipv4.Dest = destIp;
            ip.Ipv4.Source = sourceIp;
            ip.Ipv4.Protocol = IpProtocol.Icmp;
            ip.Ipv4.TimeToLive = 1;

            FlLayerIcmpV4 icmp = new FlLayerIcmpV4();
            FlLayerIcmpV4DataEchoReply ec = new FlLayerIcmpV4DataEchoReply(identifier, seqNumber, data);
            icmp.Data = ec;

            FlFrameIcmpV4 frameIcmp = new FlFrameIcmpV4();
            frameIcmp.IcmpV4 = icmp;
            ip.IcmpV4 = frameIcmp;

            ret.PppoeSession.Pppoe.Protocol = FlPppProtocol.Ipv4;
            ret.PppoeSession.Ipv4 = ip;
            ret.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Attaches an empty session layer. Each caller sets the code, session id and protocol
        /// itself.
        /// </summary>
        private FlFrame Common(MacAddress src, MacAddress dest)
        {
            FlLayerPppoeSession data = new FlLayerPppoeSession();
            FlFrame ret = new FlFrame();
            ret.Eth.Source = src;
            ret.Eth.Dest = dest;
            ret.Eth.Type = EthTypes.PppoeSession;
            ret.PppoeSession = new FlFramePppoeSession(data);
            return ret;
        }
    }
}
