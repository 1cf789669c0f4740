/*
 * Leaf frame wrapping a DHCPv6 relay-agent layer, forwarding string, dynamic-field, pack and
 * unpack calls to it.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameDhcpV6Relay : FlFrameBase
    {
        public FlLayerDhcpV6RelayAgent RelayAgent { get { return layer as FlLayerDhcpV6RelayAgent; } }

        public FlFrameDhcpV6Relay() { layer = new FlLayerDhcpV6RelayAgent(); }
        public FlFrameDhcpV6Relay(FlLayerDhcpV6RelayAgent relayLayer) { layer = relayLayer; }
        /// <summary>
        /// The default constructor runs first to create the layer that Unpack reads into;
        /// FlFrameUdp builds this after stepping back over the peeked message type.
        /// </summary>
        public FlFrameDhcpV6Relay(IEndianBinaryReader b) : this() { Unpack(b); }

        public override string ToString() { return RelayAgent.ToString(); }  
  
        public override void FillDynamicFields() { RelayAgent.FillDynamicFields(); }

        internal override void Pack(IEndianBinaryWriter b) { RelayAgent.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { RelayAgent.Unpack(b); }       
    }
}
