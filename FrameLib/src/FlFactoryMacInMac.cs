using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with MacInMac payloads
    /// </summary>
    public class FlFactoryMacInMac
    {
        private FlFactoryTkEthPayload ethFactory;

        /// <summary>Factory Constructor used internally by Factory</summary>
        public FlFactoryMacInMac(FlFactoryTkEthPayload ethFactory)
        {
            // Kept from FlFactory so the inner frames use the same payload factory as the top
            // level.
            this.ethFactory = ethFactory;
        }

        /// <summary>
        /// Creates a single frame constructed with a MacInMac payload created with a Simple Tk Eth Payload.
        /// </summary>
        /// <remarks>Note- There is NO checking done on the frameLength. It is up to the caller to make sure that frameLength is legal OR that the send interface will be performing data length adjustments</remarks>
        /// <param name="da">Destination Mac.</param>
        /// <param name="sa">Source Mac.</param>
        /// <param name="vlans">Identification of VLANs. 1 or 2 VIDs are acceptable. Additional (more than 2) VIDs are not acceptable</param>
        /// <param name="controlFlags">Upper 3 bits are the control flags. Lower 5 bits are reserved.</param>
        /// <param name="isid">24 bits of I-SID value</param>
        /// <param name="interiorDa">Interior/Embedded Destination Mac</param>
        /// <param name="interiorSa">Interior/Emebedded Source Mac</param>
        /// <param name="data">0-1486 bytes of data for the payload</param>
        /// <returns></returns>
        public FlFrame SimplePayload(MacAddress da, MacAddress sa, FlEthVlan[] vlans, byte controlFlags, UInt24 isid,
            MacAddress interiorDa, MacAddress interiorSa, byte[] data)
        {
            var eth = new FlLayerEth();
            eth.Vlans.AddRange(vlans);
            eth.Source = sa;
            eth.Dest = da;
            eth.Type = EthTypes.MacInMac;

            // The inner frame has no VLAN tags and no length padding, whatever the outer vlans
            // are.
            var innerFrame = ethFactory.Simple(interiorDa, interiorSa, data);

            var mac = new FlLayerMacInMac(controlFlags, isid, innerFrame);

            var frame = new FlFrame(eth);
            frame.MacInMac = new FlFrameMacInMac(mac);

            // Filled after the inner frame is wrapped so the outer lengths include the
            // encapsulated frame.
            frame.FillDynamicFields();

            return frame;
        }
    }
}
