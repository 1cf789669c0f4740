using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with IGMPv2 payloads
    /// </summary>
    public class FlFactoryIgmpV2
    {
        /// <summary>
        /// Creates an IGMP Report/Join frame
        /// </summary>
        /// <param name="client">The entity performing the transaction. srcIP and srcMAC are used</param>
        /// <param name="grp">The group to join by the client</param>
        /// <returns></returns>
        public FlFrame Join(FlUtilSourceIpv4 client, IpAddress grp)
        {
            var frame = Common(client, grp);
            // The order matters: first the IGMP layer, then the IPv4 header built from it, then
            // padding.
            frame.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Report;
            frame.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV2.IgmpV2);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Creates an IGMP frame specifically for leaving a group
        /// </summary>
        /// <param name="grp">The group to leave from</param>
        /// <param name="client">The entity leaving. </param>
        /// <returns></returns>
        public FlFrame Leave(FlUtilSourceIpv4 client, IpAddress grp)
        {
            // A leave goes to all routers, not to the group, so the group field is set separately
            // after Common.
            var frame = Common(client, IpAddress.Factory.AllRouters);
            frame.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Leave;
            // Common put AllRouters into the group field; this replaces it with the group being
            // left.
            frame.Ipv4.IgmpV2.IgmpV2.Group = grp;
            frame.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV2.IgmpV2);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Creates a general membership query frame
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public FlFrame Query(FlUtilSourceIpv4 server)
        {
            var frame = Common(server, IpAddress.Factory.AllHosts);

            // Set for queries only; the report and leave builders keep the layer's own default.
            frame.Ipv4.IgmpV2.IgmpV2.MaxResponseTime = 100;
            frame.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Query;

            // A general query carries group 0 while the packet goes to all hosts.
            frame.Ipv4.IgmpV2.IgmpV2.Group = IpAddress.Factory.Unspecified;
            frame.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV2.IgmpV2);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Creats a group-specific membership query frame
        /// </summary>
        /// <param name="server"></param>
        /// <param name="grp"></param>
        /// <returns></returns>
        public FlFrame GsQuery(FlUtilSourceIpv4 server, IpAddress grp)
        {
            var frame = Common(server, grp);

            frame.Ipv4.IgmpV2.IgmpV2.MaxResponseTime = 100;
            frame.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Query;
            frame.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV2.IgmpV2);

            frame.FixPadding();

            return frame;
        }

        /// <summary>
        /// Same structure as the IGMPv1 Common. grp sets the destination MAC, IP and group field
        /// together.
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
            // Router Alert, as in the other IGMP versions, so routers process the packet.
            ipv4.Options.Add(new FlLayerIpv4OptionRouterAlert(0));

            // Create IGMPv2 layer
            var igmpV2 = new FlLayerIgmpV2();
            igmpV2.Group = grp;

            // Create the frame from layers
            var frame = new FlFrame(eth);
            frame.Ipv4 = new FlFrameIpv4(ipv4);
            frame.Ipv4.IgmpV2 = new FlFrameIgmpV2(igmpV2);
            return frame;
        }
    }
}
