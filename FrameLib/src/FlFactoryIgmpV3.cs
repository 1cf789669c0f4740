using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with IGMPv3 payloads
    /// </summary>
    public class FlFactoryIgmpV3
    {
        /// <summary>
        /// Constructs a IGMP Version 3 Membership Report v3 Frame for joining groups.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="recs"></param>
        /// <returns></returns>

        public FlFrame Join(FlUtilSourceIpv4 client, params FlIgmpV3Record[] recs)
        {
            // recs may be empty because it is a params array; that gives a report with no group
            // records.
            var data = new FlLayerIgmpV3Report(recs);

            // Start with the common frame.
            var frame = Common(client, IpAddress.Factory.Igmp);

            // Add the packet fields.
            frame.Ipv4.IgmpV3.IgmpV3.Data = data;
            // Data must be assigned before FillDynamicFields so the checksum covers the records.
            frame.Ipv4.IgmpV3.IgmpV3.Type = FlIgmpV3Types.Report;
            frame.Ipv4.IgmpV3.IgmpV3.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV3.IgmpV3);

            frame.FixPadding();

            // Done
            return frame;
        }

        /// <summary>
        /// Constructs a IGMP Version 3 General Membership Query Frame.
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public FlFrame Query(FlUtilSourceIpv4 server)
        {
            // A general query is a query for group 0.
            var data = new FlLayerIgmpV3Query(IpAddress.Factory.Unspecified);

            // Start with the common frame.
            var frame = Common(server, IpAddress.AllHosts);

            // Add the packet fields.
            frame.Ipv4.IgmpV3.IgmpV3.Data = data;
            // The general query is sent to all hosts while its data names group 0.
            frame.Ipv4.IgmpV3.IgmpV3.Type = FlIgmpV3Types.Query;
            frame.Ipv4.IgmpV3.IgmpV3.FillDynamicFields();

            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV3.IgmpV3);

            frame.FixPadding();

            // Done.
            return frame;
        }

        /// <summary>
        /// Constructs a IGMP Version 3 Group/Source-Specific Membership Query Frame.
        /// </summary>
        /// <remarks>
        /// The destination IP address in the IPv4 header is the grp address.
        /// </remarks>
        /// <param name="server"></param>
        /// <param name="grp"></param>
        /// <param name="sources">Zero or more sources</param>
        /// <returns></returns>
        public FlFrame GsQuery(FlUtilSourceIpv4 server, IpAddress grp, params IpAddress[] sources)
        {
            // With no sources this is a group-specific query; with sources it becomes
            // source-specific.
            var data = new FlLayerIgmpV3Query(grp, sources);

            // Start with the common frame.
            var frame = Common(server, grp);

            // Add the packet fields.
            frame.Ipv4.IgmpV3.IgmpV3.Data = data;
            frame.Ipv4.IgmpV3.IgmpV3.Type = FlIgmpV3Types.Query;
            frame.Ipv4.IgmpV3.IgmpV3.FillDynamicFields();

            // The IPv4 header is filled from the finished IGMPv3 layer, so it must come after the
            // IGMP fill.
            frame.Ipv4.Ipv4.FillDynamicFields(frame.Ipv4.IgmpV3.IgmpV3);

            frame.FixPadding();

            // Done.
            return frame;
        }

        #region Private helpers.
        /// <summary>
        /// The IGMPv3 layer starts with no data and no group; each builder sets Data and Type
        /// afterwards.
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv4 sa, IpAddress grp)
        {
            // Create an ethernet layer with the linked list of stuff.
            var eth = new FlLayerEth();
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = MacAddress.Factory.Ipv4Multicast(grp);
            eth.Type = EthTypes.Ipv4;

            // Create mostly-empty IPv4 layer.
            var ipv4 = new FlLayerIpv4();
            ipv4.Dest = grp;
            ipv4.Source = sa.IpSa;
            ipv4.Protocol = IpProtocol.Igmp;
            // Router Alert so routers inspect the membership message.
            ipv4.Options.Add(new FlLayerIpv4OptionRouterAlert(0));

            // Create the igmpv3 layer with specified payload object.
            var igmpV3 = new FlLayerIgmpV3();

            // Create the frame with specified ethernet and IGMP payload.
            var frame = new FlFrame(eth);
            frame.Ipv4 = new FlFrameIpv4(ipv4);
            frame.Ipv4.IgmpV3 = new FlFrameIgmpV3(igmpV3);
            return frame;
        }
        #endregion
    }
}
