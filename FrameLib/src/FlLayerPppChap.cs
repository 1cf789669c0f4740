/*
 * Exposes a PPP CHAP packet as a layer by handing packing, unpacking and length filling to its
 * Data body; unpacking swaps Data for the subclass that matches the packet's code byte.
 */
using Utilities;

namespace FrameLib
{
    public class FlLayerPppChap : FlLayer
    {
        public FlLayerPppChapData Data { get; set; }

        public FlLayerPppChap()
            : base()
        {
            Data = new FlLayerPppChapDataValueAndName();
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            Data = FlLayerPppChapData.StaticUnpack(b);
        }

        internal void FillDynamicFields()
        {
            Data.FillDynamicFields();
        }
    }
}
