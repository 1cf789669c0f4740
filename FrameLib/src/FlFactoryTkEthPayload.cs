using System;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with TkEthPayload payloads
    /// </summary>
    public class FlFactoryTkEthPayload
    {
        /// <summary>
        /// Creates a single ethernet frame with a sequence number containing opaque and un-interpreted data.
        /// </summary>
        /// 
        /// <remarks>
        /// Note: there is NO checking done on the frameLength. It is up to the caller to make sure that frameLength is legal OR that the send interface will be performing data length adjustments</remarks>
        /// 
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="sa">The source MAC and VLAN of the mac header on the frame.</param>
        /// <param name="ethPayloadData">The user data we want to send, null if we want no data or to construct a "runt"</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame Eth(MacAddress dest, FlUtilSource sa, byte[] ethPayloadData, int? frameLength = null)
        {
            // No data means create an empty byte array (for any runt logic)
            if (ethPayloadData == null)
            {
                // Treating null as empty keeps the length arithmetic below valid and allows
                // undersized frames.
                ethPayloadData = new byte[0];
            }

            // Set up the ethernet layer header.
            var eth = new FlLayerEth();
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = dest;
            eth.Type = EthTypes.TkEthPayload;

            // Create the network payload frame component.
            var TkEthPayload = new FlLayerTkEthPayload(ethPayloadData);

            // Create the overall frame with the ethernet header.
            var frame = new FlFrame(eth);

            // Fill it in with our network payload frame.
            frame.TkEthPayload = new FlFrameTkEthPayload(TkEthPayload);

            // Update the dynamic fields.
            frame.FillDynamicFields();

            // Do we pad to the desired length?
            if (frameLength.HasValue)
            {
                // Pad out so we're at the desired frame length.
                var neededLen = frame.ToBytes().Length;
                // Length is measured after FillDynamicFields so that all header bytes are counted.
                // For example a 60-byte frame with frameLength 64 gets 4 trailer bytes.
                if (frameLength < neededLen) throw new InvalidOperationException("Length to pad to is shorter than frame data definition");
                // Padding goes into the trailer, so the payload length fields filled above stay
                // unchanged.
                frame.Trailer.AddRange(new byte[frameLength.Value - neededLen]);
            }

            // Done
            return frame;
        }

        /// <summary>
        /// Creates a single, simple, ethernet frame with non-VLAN tagged data.
        /// </summary>
        /// <remarks>
        /// Note: there is NO checking done on the frameLength. It is up to the caller to make sure that frameLength is legal OR that the send interface will be performing data length adjustments</remarks>
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="source">The source MAC of the mac header on the frame.</param>
        /// <param name="ethPayloadData">The user data we want to send, null if we want no data or to construct a "runt"</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame Simple(MacAddress dest, MacAddress source, byte[] ethPayloadData = null, int? frameLength = null)
        {
            // No VLAN tags; the source MAC alone becomes the FlUtilSource.
            return Eth(dest, new FlUtilSource(source), ethPayloadData, frameLength);
        }

        /// <summary>
        /// Creates a single, simple, VLAN ethernet frame.
        /// </summary>
        /// <remarks>
        /// Note: there is NO checking done on the frameLength. It is up to the caller to make sure that frameLength is legal OR that the send interface will be performing data length adjustments</remarks>
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="source">The source MAC of the mac header on the frame.</param>
        /// <param name="cVlans">The C-VLAN to put on the Ethernet header.</param>
        /// <param name="ethPayloadData">The user data we want to send, null if we want no data or to construct a "runt"</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, VlanTag[] cVlans, byte[] ethPayloadData = null, int? frameLength = null)
        {
            // Every tag is wrapped with the 802.1Q EtherType, so this overload can only produce
            // C-VLAN tags.
            var flVlans = cVlans.Select(s => new FlEthVlan(EthTypes.Vlan, s)).ToArray();
            return Eth(dest, new FlUtilSource(source, flVlans), ethPayloadData, frameLength);
        }

        /// <summary>
        /// Creates a single, simple, VLAN ethernet frame.
        /// </summary>
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="source">The source MAC of the mac header on the frame.</param>
        /// <param name="cVlan">The C-VLAN to put on the Ethernet header.</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, VlanTag cVlan, int? frameLength = null)
        {
            // An empty payload, not null, so the frame holds only headers unless frameLength pads
            // it.
            return SimpleVlan(dest, source, new[] { cVlan }, new byte[0], frameLength);
        }

        /// <summary>
        /// Creates a single, simple, VLAN ethernet frame.
        /// </summary>
        /// <remarks>
        /// Note: there is NO checking done on the frameLength. It is up to the caller to make sure that frameLength is legal OR that the send interface will be performing data length adjustments</remarks>
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="source">The source MAC of the mac header on the frame.</param>
        /// <param name="vlans">The S-VLAN/C-VLAN to put on the Ethernet header.</param>
        /// <param name="ethPayloadData">The user data we want to send, null if we want no data or to construct a "runt"</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, FlEthVlan[] vlans, byte[] ethPayloadData = null, int? frameLength = null)
        {
            // The tag order in the array is kept as given, which lets callers put an S-VLAN ahead
            // of a C-VLAN.
            return Eth(dest, new FlUtilSource(source, vlans), ethPayloadData, frameLength);
        }

        /// <summary>
        /// Creates a single, simple, VLAN ethernet frame.
        /// </summary>
        /// <param name="dest">The destination MAC of the mac header on the frame.</param>
        /// <param name="source">The source MAC of the mac header on the frame.</param>
        /// <param name="vlan">The S-VLAN/C-VLAN to put on the Ethernet header.</param>
        /// <param name="frameLength">The final size of the outgoing frame.</param>
        /// <returns>The created frame.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if the frame to be constructed is larger than the the given frameLength (cannot make an ethernet frame smaller than it has to be!)
        /// </exception>
        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, FlEthVlan vlan, int? frameLength = null)
        {
            // A single tag with an empty payload; any size beyond the headers comes only from
            // frameLength.
            return SimpleVlan(dest, source, new FlEthVlan[] { vlan }, new byte[0], frameLength);
        }
    }
}
