using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

namespace FrameLib
{
    /// <summary>
    /// Frame wrapper whose only content is an ARP layer.
    /// </summary>
    public class FlFrameArp : FlFrameBase
    {
        public FlLayerArp Arp { get { return layer as FlLayerArp; } }

        /// <summary>
        /// Create a default frame.
        /// </summary>
        public FlFrameArp() { layer = new FlLayerArp(); }
        /// <summary>
        /// Create a frame with the given ARP layer.
        /// </summary>
        /// <param name="arpLayer">ARP protocol structure.</param>
        public FlFrameArp(FlLayerArp arpLayer) { layer = arpLayer; }
        /// <summary>
        /// Create a frame with the given byte reader.
        /// </summary>
        /// <param name="b">Endian byte reader to read from.</param>
        public FlFrameArp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Print this frame in a pretty format for a human to read.
        /// </summary>
        /// <returns>The string printed.</returns>
        public override string ToString()
        {
            return (Arp.ToString());
        }

        /// <summary>
        /// Left empty, so this frame changes no fields before packing.
        /// </summary>
        public override void FillDynamicFields()
        {
            
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            Arp.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Arp.Unpack(b);
        }
    }
}
