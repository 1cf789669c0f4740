/*
 * Builds MLDv1 report, done, general-query and group-specific-query frames. Each public method
 * first calls Common for the shared layers: Ethernet with the sender's tags, an IPv6 header
 * chained through a hop-by-hop header to ICMPv6, and an empty MLD layer. It then sets the MLD type
 * and fields, fills the IPv6 header's dynamic fields from the MLD layer, then the MLD layer's from
 * the IPv6 header, and calls FixPadding last. All four methods use that same order.
 */
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class for creating mld v1 frames from data members. This is
    /// useful for when you want to test a flow without dealing with sanity
    /// check failures by the device you are stimulating.
    /// </summary>
    public class FlFactoryMldV1
    {
        /// <summary>
        /// The frame goes to Ipv6Address.Factory.Mld, not to grp, and grp appears only in the MLD
        /// group field. Leave does the same.
        /// </summary>
        public FlFrame Join(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.Mld);

            ret.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Report;
            ret.Ipv6.MldV1.MldV1.Group = grp;

            // Both FillDynamicFields calls come after every MLD field is set, and FixPadding comes
            // after both of them.
            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV1.MldV1);
            ret.Ipv6.MldV1.MldV1.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        public FlFrame Leave(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.Mld);

            ret.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Done;
            ret.Ipv6.MldV1.MldV1.Group = grp;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV1.MldV1);
            ret.Ipv6.MldV1.MldV1.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        /// <summary>
        /// Group is not set, so it keeps whatever a new FlLayerMldV1 holds. MaxResponseDelay is
        /// fixed at 10000.
        /// </summary>
        public FlFrame Query(FlUtilSourceIpv6 sa)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.AllHosts);

            ret.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Query;
            ret.Ipv6.MldV1.MldV1.MaxResponseDelay = 10000;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV1.MldV1);
            ret.Ipv6.MldV1.MldV1.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        /// <summary>
        /// Differs from Query only by setting Group. It is still sent to AllHosts, not to grp.
        /// </summary>
        public FlFrame GsQuery(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.AllHosts);

            ret.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Query;
            ret.Ipv6.MldV1.MldV1.MaxResponseDelay = 10000;
            ret.Ipv6.MldV1.MldV1.Group = grp;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV1.MldV1);
            ret.Ipv6.MldV1.MldV1.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        /// <summary>
        /// Creates a common mld frame - The MLD payload should be Filled in 
        /// by the calling function
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame ret;
            FlLayerEth eth = new FlLayerEth();
            // The sender's tags are copied into the Ethernet VLAN list in their order.
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            // The destination MAC is derived from the same grp that becomes the IPv6 destination,
            // so the two layers address the same group.
            eth.Dest = MacAddress.Factory.Ipv6Multicast(grp);
            eth.Type = EthTypes.Ipv6;

            FlLayerIpv6 ipv6 = new FlLayerIpv6();
            ipv6.Header.Destination = grp;
            ipv6.Header.Source = sa.IpSa;
            // IPv6 NextType names hop-by-hop and the extension's NextType names ICMPv6. Changing
            // either one breaks the header chain the MLD payload sits behind.
            ipv6.Header.NextType = IpProtocol.Ipv6HopByHop;

            FlIpv6ExtHdrOptionRouterAlert hopByHop = new FlIpv6ExtHdrOptionRouterAlert();
            hopByHop.routerAlert = RouterAlert.Mld;

            FlIpv6ExtHdrOptionPadN padding = new FlIpv6ExtHdrOptionPadN();

            // The options go in the order router alert, then PadN.
            FlIpv6ExtHdrHopByHop extrhopbyHopHeader = new FlIpv6ExtHdrHopByHop();
            extrhopbyHopHeader.Options.Add(hopByHop);
            extrhopbyHopHeader.Options.Add(padding);
            extrhopbyHopHeader.NextType = IpProtocol.IcmpV6;

            ipv6.ExtHdrs.Add(extrhopbyHopHeader);

            FlLayerMldV1 mldPayload = new FlLayerMldV1();           

            ret = new FlFrame(eth);
            ret.Ipv6 = new FlFrameIpv6(ipv6);
            ret.Ipv6.MldV1 = new FlFrameMldV1(mldPayload);

            return ret;
        }
    }
}
