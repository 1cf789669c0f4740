/*
 * Exposes a PPP LCP packet as a layer, handing packing, unpacking and length filling to Data; Data
 * starts as a configure body and unpacking replaces it by code.
 */
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcp : FlLayer
    {
        public FlLayerPppLcpData Data { get; set; }

        public FlLayerPppLcp()
            : base()
        {
            Data = new FlLayerPppLcpDataConfigure();
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            Data = FlLayerPppLcpData.StaticUnpack(b);
        }

        internal void FillDynamicFields()
        {
            Data.FillDynamicFields();
        }
    }
}
