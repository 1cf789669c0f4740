using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class for creating tk-ip-payload frames from data members. This is
    /// useful for when you want to test a flow without dealing with sanity
    /// check failures by the device you are stimulating.
    /// </summary>
    public class FlFactoryTkIpPayload
    {
        /// <summary>
        /// Creates a frame that is an ipv4 multicast frame to the address 
        /// specified by the param
        /// </summary>
        public FlFrame Ipv4Multicast(IpAddress dest, FlUtilSourceIpv4 sa, byte[] data)
        {
            return this.Ipv4(MacAddress.Factory.Ipv4Multicast(dest),
                dest, sa.MacSa, sa.IpSa, sa.Tags, data);
        }

        /// <summary>
        /// Creates a frame that is an ipv6 multicast frame to the address 
        /// specified by the param
        /// </summary>
        public FlFrame Ipv6Multicast(Ipv6Address dest, FlUtilSourceIpv6 sa, byte[] data)
        {
            // The Ethernet destination is derived from the IPv6 group, so the MAC and IP layers
            // always agree for a multicast frame.
            FlFrame ret;
            FlLayerEth eth = new FlLayerEth();
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = MacAddress.Factory.Ipv6Multicast(dest);
            eth.Type = EthTypes.Ipv6;

            FlLayerIpv6 ipv6 = new FlLayerIpv6();
            ipv6.Header.Destination = dest;
            ipv6.Header.Source = sa.IpSa;
            ipv6.Header.NextType = IpProtocol.TkIpPayload;

            // FillDynamicFields runs only after every layer is attached, so lengths and checksums
            // cover the complete frame.
            FlLayerTkIpPayload payload = new FlLayerTkIpPayload(data);

            ret = new FlFrame(eth);
            ret.Ipv6 = new FlFrameIpv6(ipv6);
            ret.Ipv6.TkIpPayload = new FlFrameTkIpPayload(payload);

            ret.FillDynamicFields();

            return ret;
        }

        /// <summary>
        /// Creates a frame that is an ipv6 frame to the address 
        /// specified
        /// </summary>
        public FlFrame Ipv6(Ipv6Address dest, MacAddress macDest, FlUtilSourceIpv6 sa, byte[] data)
        {
            FlFrame ret;

            // Reuses the multicast builder and then overwrites only the Ethernet destination, so
            // the IPv6 header keeps the given address and the frame can carry a MAC that does not
            // match it.
            ret = this.Ipv6Multicast(dest, sa, data);
            
            // Any dynamic fields were already filled before this change; changing the MAC does not
            // alter IP lengths or checksums.
            ret.Eth.Dest = macDest;

            return ret;
        }

        /// <summary>
        /// Creates a frame using the full parameterization to the constructor
        /// </summary>
        private FlFrame Ipv4(MacAddress destMac, IpAddress destIp, 
            MacAddress srcMac, IpAddress srcIp, IEnumerable<FlEthVlan> tags, 
            params byte[] data)
        {
            // All public Ipv4 overloads end here, and the tags are copied into the Ethernet layer
            // in the order given.
            FlFrame ret;
            FlLayerEth eth = new FlLayerEth();
            eth.Vlans.AddRange(tags);
            eth.Source = srcMac;
            eth.Dest = destMac;
            eth.Type = EthTypes.Ipv4;

            FlLayerIpv4 ipv4 = new FlLayerIpv4();
            ipv4.Dest = destIp;
            ipv4.Source = srcIp;
            ipv4.Protocol = IpProtocol.TkIpPayload;

            FlLayerTkIpPayload payload = new FlLayerTkIpPayload(data);

            ret = new FlFrame(eth);
            ret.Ipv4 = new FlFrameIpv4(ipv4);
            ret.Ipv4.TkIpPayload = new FlFrameTkIpPayload(payload);

            ret.FillDynamicFields();

            return ret;
        }

        /// <summary>
        /// Creates a frame that is an ipv4 frame
        /// IP and MAC of destination and source filled
        /// in automatically
        /// </summary>
        public FlFrame Ipv4(IpAddress destIp, IpAddress srcIp, params byte[] data)
        {
            // The MAC addresses are built from the raw IP address bytes, not resolved, so each MAC
            // value simply mirrors its IP address.
            return this.Ipv4(new MacAddress(destIp.Address), destIp, 
                new MacAddress(srcIp.Address), srcIp, 
                Enumerable.Empty<FlEthVlan>(), data);
        }

        /// <summary>
        /// Creates a frame using the full parameterization to the constructor
        /// </summary>
        public FlFrame Ipv4(MacAddress destMac, IpAddress destIp,
            MacAddress srcMac, IpAddress srcIp, params byte[] data)
        {
            // No VLAN tags are added, so this frame is always untagged.
            return this.Ipv4(destMac, destIp, srcMac, srcIp,
                Enumerable.Empty<FlEthVlan>(), data);
        }
    }
}
