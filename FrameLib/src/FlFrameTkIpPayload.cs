/*
 * Leaf frame for an FlLayerTkIpPayload; FlFrameIpv4 and FlFrameIpv6 build it when their protocol
 * is TkIpPayload.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameTkIpPayload : FlFrameBase
    {
        public FlLayerTkIpPayload TkIpPayload { get { return layer as FlLayerTkIpPayload; } }

        public FlFrameTkIpPayload() { layer = new FlLayerTkIpPayload(); }
        public FlFrameTkIpPayload(FlLayerTkIpPayload p) { layer = p; }
        /// <summary>
        /// The default layer is created first, then filled in place from the reader.
        /// </summary>
        public FlFrameTkIpPayload(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() { return TkIpPayload.ToString();}  
  
        public override void FillDynamicFields() { TkIpPayload.FillDynamicFields(); }

        internal override void Pack(IEndianBinaryWriter b) { TkIpPayload.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { TkIpPayload.Unpack(b); }     
    }
}
