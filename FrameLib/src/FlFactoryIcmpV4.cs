using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with ICMPv4 payloads
    /// </summary>
    public class FlFactoryIcmpV4
    {
        /// <summary>
        /// Creates an ICMP Echo Request frame
        /// </summary>
        /// <remarks>For the associated response, use <see cref="EchoReply"/> and have the addresses and data swapped</remarks>
        /// <param name="srcMac">Source of the frame</param>
        /// <param name="destMac">Destination of the frame</param>
        /// <param name="srcIp">Source of the packet</param>
        /// <param name="destIp">Destination of the packet</param>
        /// <param name="identifier">Identifies the entity running the echo operation</param>
        /// <param name="sequenceNumber">Unique number for the echo operation indicating either request or reply</param>
        /// <param name="data">Associated with request and reply for comparison to see if modified during ICMP processing</param>
        /// <returns></returns>
        public FlFrame Echo(MacAddress destMac, IpAddress destIp, MacAddress srcMac, IpAddress srcIp, ushort identifier, ushort sequenceNumber, byte[] data)
        {
            // Common leaves the ICMP data empty; each caller must set Data before filling dynamic
            // fields.
            var frame = Common(destMac, destIp, srcMac, srcIp);

            var icmpv4 = frame.Ipv4.IcmpV4.IcmpV4;
            // ToArray makes a new array, so later changes to the caller's buffer do not alter the
            // frame; a null data argument throws here.
            icmpv4.Data = new FlLayerIcmpV4DataEcho(identifier, sequenceNumber, data.ToArray());

            // Must come after Data is set so the checksum and lengths cover the echo payload.
            frame.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Creates an ICMP Echo Response frame
        /// </summary>
        /// <remarks>NOT intended to be the response frame for an Echo request. </remarks>
        /// <param name="destMac">Destination of the frame</param>
        /// <param name="destIp">Destination of the packet</param>
        /// <param name="srcMac">Source of the frame</param>
        /// <param name="srcIp">Source of the packet</param>
        /// <param name="identifier">Identifies the entity running the echo operation</param>
        /// <param name="sequenceNumber">Unique number for the echo operation indicating either request or reply</param>
        /// <param name="data">Associated with request and reply for comparison to see if modified during ICMP processing</param>
        /// <returns></returns>
        public FlFrame EchoReply(MacAddress destMac, IpAddress destIp, MacAddress srcMac, IpAddress srcIp, ushort identifier, ushort sequenceNumber, byte[] data)
        {
            var frame = Common(destMac, destIp, srcMac, srcIp);

            var icmpV4 = frame.Ipv4.IcmpV4.IcmpV4;
            // Same layout as Echo but with the reply data type; the caller supplies swapped
            // addresses to answer a request.
            icmpV4.Data = new FlLayerIcmpV4DataEchoReply(identifier, sequenceNumber, data.ToArray());

            frame.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Parameter order is destination first, unlike the IPv6 factory's Common which takes the
        /// source first.
        /// </summary>
        private FlFrame Common(MacAddress destMac, IpAddress destIp, MacAddress srcMac, IpAddress srcIp)
        {
            var frame = new FlFrame();
            frame.Eth.Dest = destMac;
            frame.Eth.Source = srcMac;
            frame.Eth.Type = EthTypes.Ipv4;

            frame.Ipv4 = new FlFrameIpv4();
            frame.Ipv4.Ipv4.Source = srcIp;
            frame.Ipv4.Ipv4.Dest = destIp;
            frame.Ipv4.Ipv4.Protocol = IpProtocol.Icmp;

            // An empty ICMPv4 layer is attached so callers can reach frame.Ipv4.IcmpV4.IcmpV4 and
            // set its data.
            frame.Ipv4.IcmpV4 = new FlFrameIcmpV4(new FlLayerIcmpV4());

            return frame;
        }
    }
}
