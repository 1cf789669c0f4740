/*
 * Leaf frame for an FlLayerTkPppPayload, which FlFramePppoeSession builds for the TkPppPayload
 * protocol.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameTkPppPayload : FlFrameBase
    {
        public FlLayerTkPppPayload TkPppPayload { get { return layer as FlLayerTkPppPayload; } }

        public FlFrameTkPppPayload() { layer = new FlLayerTkPppPayload(); }
        public FlFrameTkPppPayload(FlLayerTkPppPayload p) { layer = p; }
        /// <summary>
        /// The default layer is created first, then filled in place from the reader.
        /// </summary>
        public FlFrameTkPppPayload(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() { return TkPppPayload.ToString();}  
  
        public override void FillDynamicFields() { TkPppPayload.FillDynamicFields(); }

        internal override void Pack(IEndianBinaryWriter b) { TkPppPayload.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { TkPppPayload.Unpack(b); }     
    }
}
