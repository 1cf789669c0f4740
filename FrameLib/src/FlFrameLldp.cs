/*
 * Wraps a single LLDP layer as a frame and passes packing, unpacking and text output straight to
 * it; nothing is packed after the layer. Lldp is a typed view of the base class's layer field and
 * returns null if that field holds another layer type.
 */
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Frame whose single layer is an LLDP layer.
    /// </summary>
    public class FlFrameLldp : FlFrameBase
    {
        public FlLayerLldp Lldp
        {
            set { layer = value as FlLayer; }
            get { return layer as FlLayerLldp; }
        }

        public FlFrameLldp() : base()
        {
            layer = new FlLayerLldp();
        }

        public FlFrameLldp(FlLayerLldp p)
            : base()
        {
            layer = p;
        }

        /// <summary>
        /// this() first creates an empty LLDP layer, and Unpack then fills that same object from
        /// the reader.
        /// </summary>
        public FlFrameLldp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return Lldp.ToString() + "\n";
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            Lldp.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Lldp.Unpack(b);
        }

        /// <summary>
        /// Nothing is derived here, because each TLV header is packed with the Length it already
        /// holds.
        /// </summary>
        public override void FillDynamicFields()
        {
        }
    }
}
