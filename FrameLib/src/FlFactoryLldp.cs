using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with LLDP payloads
    /// </summary>
    public class FlFactoryLldp
    {
        /// <summary>
        /// Creates an LLDP frame with the supplied data.
        /// </summary>
        /// <param name="lldp"></param>
        /// <returns></returns>
        public FlFrame ConstructLldpFrame(FlLayerLldp lldp)
        {
            // Each call makes a new Random and so a new unicast source MAC; two calls in quick
            // succession may get the same seed.
            return ConstructLldpFrame(MacAddress.Factory.Unicast(new Random()), lldp);
        }

        /// <summary>
        /// Creates an LLDP frame with the supplied data.
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="lldp"></param>
        /// <returns></returns>
        public FlFrame ConstructLldpFrame(MacAddress srcMac, FlLayerLldp lldp)
        {
            var frame = new FlFrame();

            // The fixed nearest-bridge group address, so the frame is not forwarded past the first
            // bridge.
            frame.Eth.Dest = new MacAddress("01-80-c2-00-00-0e");
            frame.Eth.Source = srcMac;
            frame.Eth.Type = EthTypes.Lldp;

            frame.Lldp = new FlFrameLldp(lldp);

            frame.FillDynamicFields();

            return frame;
        }
    }
}
