/*
 * Leaf frame wrapping an IGMPv2 layer and delegating every operation to it.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameIgmpV2 : FlFrameBase
    {
       public FlLayerIgmpV2 IgmpV2 { get { return layer as FlLayerIgmpV2; } }

       public FlFrameIgmpV2() { layer = new FlLayerIgmpV2(); }
       public FlFrameIgmpV2(FlLayerIgmpV2 igmpV2) { layer = igmpV2; }
       /// <summary>
       /// FlFrameIpv4 picks this for an 8-byte IGMP message that fails its IGMPv1 test.
       /// </summary>
       public FlFrameIgmpV2(IEndianBinaryReader b) : this() { Unpack(b); }
            
        public override string ToString() { return IgmpV2.ToString(); }

        public override void FillDynamicFields() { IgmpV2.FillDynamicFields(); }

        internal override void Pack(IEndianBinaryWriter b) { IgmpV2.Pack(b);}

        internal override void Unpack(IEndianBinaryReader b) { IgmpV2.Unpack(b); }      
    }
}
