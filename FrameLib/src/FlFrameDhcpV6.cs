/*
 * Leaf frame wrapping a DHCPv6 layer; every operation is forwarded to that layer and no payload is
 * ever set.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameDhcpV6 : FlFrameBase
    {
        public FlLayerDhcpV6 DhcpV6 { get { return layer as FlLayerDhcpV6; } }

        public FlFrameDhcpV6() { layer = new FlLayerDhcpV6(); }
        public FlFrameDhcpV6(FlLayerDhcpV6 dhcpv6Layer) { layer = dhcpv6Layer; }
        /// <summary>
        /// Chains to the default constructor first so the layer exists before Unpack fills it in
        /// place.
        /// </summary>
        public FlFrameDhcpV6(IEndianBinaryReader b) : this() { Unpack(b); }

        public override string ToString() { return DhcpV6.ToString(); }

        public override void FillDynamicFields() { DhcpV6.FillDynamicFields(); }

        internal override void Pack(IEndianBinaryWriter b) { DhcpV6.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { DhcpV6.Unpack(b);}       
    }
}
