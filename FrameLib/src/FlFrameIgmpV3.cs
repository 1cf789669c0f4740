/*
 * Leaf frame wrapping an IGMPv3 layer with all operations delegated to it.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameIgmpV3 : FlFrameBase
    {
        public FlLayerIgmpV3 IgmpV3 { get { return layer as FlLayerIgmpV3; } }

        public FlFrameIgmpV3() { layer = new FlLayerIgmpV3(); }
        public FlFrameIgmpV3(FlLayerIgmpV3 igmpV3) { layer = igmpV3; }
        /// <summary>
        /// FlFrameIpv4 uses this whenever the IGMP length it computes from the header is anything
        /// other than 8 bytes.
        /// </summary>
        public FlFrameIgmpV3(IEndianBinaryReader b) : this() { Unpack(b); }

        public override string ToString() { return IgmpV3.ToString(); }

        public override void FillDynamicFields() { IgmpV3.FillDynamicFields();}
       
        internal override void Pack(IEndianBinaryWriter b) { IgmpV3.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { IgmpV3.Unpack(b); }      
    }
}
