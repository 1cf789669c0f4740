using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with IGMPv1 payloads
    /// </summary>
    public class FlFactoryIgmpV1
    {
        /// <summary>
        /// Creates an IGMP Report/Join frame
        /// </summary>
        /// <param name="client"></param>
        /// <param name="grp">The group to join by the client</param>
        /// <returns></returns>
        public FlFrame Join(FlUtilSourceIpv4 client, IpAddress grp)
        {
            var frame = Common(client, grp);

            // The type is set after Common, and the IGMP checksum is filled before the IPv4
            // header, which is computed over the IGMP layer.
            frame.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Report;
            frame.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV1.IgmpV1);

            // Padding is added last, once all lengths are final, so it does not count toward the
            // IPv4 total length.
            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Creates a general query frame
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public FlFrame Query(FlUtilSourceIpv4 server)
        {
            var frame = Common(server, IpAddress.AllHosts);

            frame.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Query;
            // A general query uses group 0, while the frame is still sent to all hosts as set in
            // Common.
            frame.Ipv4.IgmpV1.IgmpV1.Group = IpAddress.Factory.Unspecified;
            frame.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV1.IgmpV1);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Creates a group-specific query frame
        /// </summary>
        /// <param name="server"></param>
        /// <param name="grp"></param>
        /// <returns></returns>
        public FlFrame GsQuery(FlUtilSourceIpv4 server, IpAddress grp)
        {
            var frame = Common(server, grp);

            frame.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Query;
            frame.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV1.IgmpV1);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// grp sets the IPv4 destination, the multicast MAC and the IGMP group field at once, so
        /// the three always match unless a caller overrides one.
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv4 sa, IpAddress grp)
        {
            // Create ethernet layer
            var eth = new FlLayerEth();
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = MacAddress.Factory.Ipv4Multicast(grp);
            eth.Type = EthTypes.Ipv4;

            // Create IPv4 layer
            var ipv4 = new FlLayerIpv4();
            ipv4.Dest = grp;
            ipv4.Source = sa.IpSa;
            ipv4.Protocol = IpProtocol.Igmp;
            // The Router Alert option makes routers examine the packet even though it is addressed
            // to a group.
            ipv4.Options.Add(new FlLayerIpv4OptionRouterAlert(0));

            // Create IGMPv1 layer
            var igmpV1 = new FlLayerIgmpV1();
            igmpV1.Group = grp;

            // Create the frame from layers
            var frame = new FlFrame(eth);
            frame.Ipv4 = new FlFrameIpv4(ipv4);
            frame.Ipv4.IgmpV1 = new FlFrameIgmpV1(igmpV1);
            return frame;
        }
    }
}
