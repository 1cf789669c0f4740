/*
 * Leaf frame wrapping an FlLayerTkEthPayload, forwarding text, dynamic-field, pack and unpack
 * calls to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameTkEthPayload : FlFrameBase
    {
        public FlLayerTkEthPayload TkEthPayload { get { return layer as FlLayerTkEthPayload; } }

        public FlFrameTkEthPayload() { layer = new FlLayerTkEthPayload(); }
        public FlFrameTkEthPayload(FlLayerTkEthPayload p) { layer = p; }
        /// <summary>
        /// Chains to the default constructor so the layer exists before Unpack reads into it.
        /// </summary>
        public FlFrameTkEthPayload(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() { return TkEthPayload.ToString();}  
  
        public override void FillDynamicFields() { TkEthPayload.FillDynamicFields(); } 

        internal override void Pack(IEndianBinaryWriter b) { TkEthPayload.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { TkEthPayload.Unpack(b); }     
    }
}
