/*
 * Leaf frame wrapping an STP layer; FlFrameLlc gives it a little-endian reader and writer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameStp : FlFrameBase
    {
        public FlLayerStp Stp { get { return layer as FlLayerStp; } }

        public FlFrameStp() { layer = new FlLayerStp(); }
        public FlFrameStp(FlLayerStp igmpV1) { layer = igmpV1; }
        public FlFrameStp(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() { return Stp.ToString();} 

        /// <summary>
        /// Empty: nothing in the STP layer is filled in.
        /// </summary>
        public override void FillDynamicFields() { }

        internal override void Pack(IEndianBinaryWriter b) { Stp.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { Stp.Unpack(b);}     
    }
}
