/*
 * Wraps a BootP layer as a leaf frame with no payload, delegating text, dynamic fields and packing
 * to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameBootP : FlFrameBase
    {
        public FlLayerBootP BootP { get { return layer as FlLayerBootP; } }

        public FlFrameBootP() { layer = new FlLayerBootP(); }
        public FlFrameBootP(FlLayerBootP bootpLayer) { layer = bootpLayer; }
        public FlFrameBootP(IEndianBinaryReader b) : this() { Unpack(b);}
        public override string ToString() { return BootP.ToString(); }
        public override void FillDynamicFields() { BootP.FillDynamicFields(); }
        internal override void Pack(IEndianBinaryWriter b) { BootP.Pack(b); }
        /// <summary>
        /// Unlike most wrappers, unpacking replaces the layer with a new one built from the reader,
        /// discarding the one made by the default constructor.
        /// </summary>
        internal override void Unpack(IEndianBinaryReader b) { layer = new FlLayerBootP(b); }    
    }
}
