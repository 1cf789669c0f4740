using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with STP payloads
    /// </summary>
    public class FlFactoryStp
    {
        /// <summary>
        /// Creates the common components of each when constructing an STP/RSTP frame.
        /// </summary>
        public FlFrame Rstp(MacAddress dest, MacAddress source, StpBpduRstp rstp)
        {
            // The version is chosen from the BPDU kind: RSTP uses rapid spanning tree, the other
            // two use classic spanning tree.
            return Common(source, dest, new FlLayerStp { Version = StpVersion.RapidSpanningTree, StpBpdu = rstp });
        }

        /// <summary>
        /// Creates the common components of each when constructing an STP Configuration frame.
        /// </summary>
        public FlFrame Configuration(MacAddress dest, MacAddress source, StpBpduConfiguration configuration)
        {
            return Common(source, dest, new FlLayerStp { Version = StpVersion.SpanningTree, StpBpdu = configuration });
        }

        /// <summary>
        /// Creates the common components of each when constructing an STP topology change frame.
        /// </summary>
        public FlFrame TopologyChange(MacAddress dest, MacAddress source)
        {
            return Common(source, dest, new FlLayerStp { Version = StpVersion.SpanningTree, StpBpdu = new StpBpduTopologyChange() });
        }

        private FlFrame Common(MacAddress source, MacAddress dest, FlLayerStp stp)
        {
            var eth = new FlLayerEth();
            eth.Source = source;
            eth.Dest = dest;
            // STP travels over LLC, so the type field holds a length instead of an EtherType.
            eth.Type = EthTypes.Length;

            var llc = new FlLayerLlc
                      {
                          ControlField = new LlcControlFieldUFormat(),
                          Dest = LlcServiceAccessPoint.Stp,
                          Source = LlcServiceAccessPoint.Stp
                      };

            var frame = new FlFrame(eth);
            frame.Llc = new FlFrameLlc(llc);
            // The BPDU sits inside LLC with STP service access points on both sides.
            frame.Llc.Stp = new FlFrameStp(stp);
            // The 802.3 length covers LLC and BPDU, measured before the padding is added.
            eth.Type = (EthTypes)(ushort)frame.GetPayload().ToBytes().Length;

            // Pad out the frame to make it the minimum ethernet size.
            frame.FixPadding();

            return frame;
        }
    }
}
