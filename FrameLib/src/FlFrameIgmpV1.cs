/*
 * Leaf frame wrapping an IGMPv1 layer, forwarding every call to it.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameIgmpV1 : FlFrameBase
    {
        public FlLayerIgmpV1 IgmpV1 { get { return layer as FlLayerIgmpV1; } }

        public FlFrameIgmpV1() { layer = new FlLayerIgmpV1();}
        public FlFrameIgmpV1(FlLayerIgmpV1 igmpV1) { layer = igmpV1; }
        /// <summary>
        /// FlFrameIpv4 builds this for an 8-byte IGMP message whose second byte is zero and whose
        /// type is neither a v2 report nor a leave.
        /// </summary>
        public FlFrameIgmpV1(IEndianBinaryReader b) : this() { Unpack(b);}

        public override string ToString() { return IgmpV1.ToString();}

        public override void FillDynamicFields() { IgmpV1.FillDynamicFields(); }
      
        internal override void Pack(IEndianBinaryWriter b) { IgmpV1.Pack(b); }
        internal override void Unpack(IEndianBinaryReader b) { IgmpV1.Unpack(b);}     
    }
}
