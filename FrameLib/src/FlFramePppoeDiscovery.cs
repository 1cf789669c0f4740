/*
 * Leaf frame wrapping a PPPoE discovery layer; no payload is parsed or packed, and all work is
 * forwarded to the layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppoeDiscovery : FlFrameBase
    {
        public FlLayerPppoeDiscovery Pppoe { get { return layer as FlLayerPppoeDiscovery; } }

        public FlFramePppoeDiscovery() { layer = new FlLayerPppoeDiscovery(); }
        public FlFramePppoeDiscovery(FlLayerPppoeDiscovery pppoe) {  layer = pppoe; }
        /// <summary>
        /// Builds the default layer first so that Unpack can read into it.
        /// </summary>
        public FlFramePppoeDiscovery(IEndianBinaryReader b) : this() { Unpack(b); }


        public override void FillDynamicFields() { Pppoe.FillDynamicFields();  }

        public override string ToString() { return Pppoe.ToString(); }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Pppoe.Unpack(b);
        }

        internal override void Pack(IEndianBinaryWriter b) { Pppoe.Pack(b);}     
    }
}
