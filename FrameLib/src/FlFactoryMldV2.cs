/*
 * Builds MLDv2 report, general-query and group-specific-query frames. Common builds the same
 * Ethernet, IPv6 and hop-by-hop chain as the MLDv1 factory, but attaches an FlLayerMldV2, whose
 * Data each method fills with a report or query object. Each public method sets the MLD type and
 * Data, then fills the IPv6 header's dynamic fields from the MLD layer and the MLD layer's from
 * the IPv6 header. FixPadding comes last.
 */
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class for creating mld v2 frames from data members. This is
    /// useful for when you want to test a flow without dealing with sanity
    /// check failures by the device you are stimulating.
    /// </summary>
    public class FlFactoryMldV2
    {
        /// <summary>
        /// RecordCount comes from the array length, so three records give 3. A null recs throws at
        /// recs.Length.
        /// </summary>
        public FlFrame Join(FlUtilSourceIpv6 sa, params FlMldV2Record[] recs)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.Mld);

            FlLayerMldV2Report v2 = new FlLayerMldV2Report();
            // The ushort cast keeps only the low 16 bits, so RecordCount and the Records list
            // would disagree above 65535 records.
            v2.RecordCount = (ushort)recs.Length;
            v2.Records.AddRange(recs);

            ret.Ipv6.MldV2.MldV2.Type = FlMldV2Type.Report;
            ret.Ipv6.MldV2.MldV2.Data = v2;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV2.MldV2);
            ret.Ipv6.MldV2.MldV2.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        /// <summary>
        /// A general query goes to AllHosts with no group or sources, and MaxResponseDelay is fixed
        /// at 10000.
        /// </summary>
        public FlFrame Query(FlUtilSourceIpv6 sa)
        {
            FlFrame ret = this.Common(sa, Ipv6Address.Factory.AllHosts);

            FlLayerMldV2Query query = new FlLayerMldV2Query();
            query.MaxResponseDelay = 10000;

            ret.Ipv6.MldV2.MldV2.Type = FlMldV2Type.Query;
            ret.Ipv6.MldV2.MldV2.Data = query;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV2.MldV2);
            ret.Ipv6.MldV2.MldV2.FillDynamicFields(ret.Ipv6.Ipv6);

            ret.FixPadding();

            return ret;
        }

        /// <summary>
        /// Unlike Query and the MLDv1 GsQuery, this frame is addressed to grp itself. The IPv6
        /// destination and the Ethernet multicast MAC both come from grp.
        /// </summary>
        public FlFrame GsQuery(FlUtilSourceIpv6 sa, Ipv6Address grp,
            params Ipv6Address[] sources)
        {
            FlFrame ret = this.Common(sa, grp);

            // The group and the source list go into the query through its constructor. An empty
            // sources array is allowed by params.
            FlLayerMldV2Query query = new FlLayerMldV2Query(grp, sources);
            query.MaxResponseDelay = 10000;

            ret.Ipv6.MldV2.MldV2.Type = FlMldV2Type.Query;
            ret.Ipv6.MldV2.MldV2.Data = query;

            ret.Ipv6.Ipv6.FillDynamicFields(ret.Ipv6.MldV2.MldV2);
            ret.Ipv6.MldV2.MldV2.FillDynamicFields(ret.Ipv6.Ipv6);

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
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            // The destination MAC is derived from the same grp used as the IPv6 destination.
            eth.Dest = MacAddress.Factory.Ipv6Multicast(grp);
            eth.Type = EthTypes.Ipv6;

            FlLayerIpv6 ipv6 = new FlLayerIpv6();
            ipv6.Header.Destination = grp;
            ipv6.Header.Source = sa.IpSa;
            // This NextType, the hop-by-hop header's IcmpV6 and the router-alert option together
            // form the chain the MLD layer rides behind.
            ipv6.Header.NextType = IpProtocol.Ipv6HopByHop;

            FlIpv6ExtHdrOptionRouterAlert hopByHop = new FlIpv6ExtHdrOptionRouterAlert();
            hopByHop.routerAlert = RouterAlert.Mld;

            FlIpv6ExtHdrOptionPadN padding = new FlIpv6ExtHdrOptionPadN();

            FlIpv6ExtHdrHopByHop extrhopbyHopHeader = new FlIpv6ExtHdrHopByHop();
            extrhopbyHopHeader.Options.Add(hopByHop);
            extrhopbyHopHeader.Options.Add(padding);
            extrhopbyHopHeader.NextType = IpProtocol.IcmpV6;

            ipv6.ExtHdrs.Add(extrhopbyHopHeader);

            FlLayerMldV2 mldPayload = new FlLayerMldV2();

            ret = new FlFrame(eth);
            ret.Ipv6 = new FlFrameIpv6(ipv6);
            ret.Ipv6.MldV2 = new FlFrameMldV2(mldPayload);

            return ret;
        }
    }
}
