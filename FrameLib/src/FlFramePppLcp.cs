/*
 * Frame holding a single PPP LCP layer and no payload; every operation, FillDynamicFields
 * included, goes straight to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppLcp : FlFrameBase
    {
        public FlLayerPppLcp PppLcp
        {
            get { return layer as FlLayerPppLcp; }
        }

        public FlFramePppLcp()
            : base()
        {
            layer = new FlLayerPppLcp();
        }

        /// <summary>
        /// If null is passed, PppLcp is null and every later call on the frame throws
        /// NullReferenceException.
        /// </summary>
        public FlFramePppLcp(FlLayerPppLcp p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// this() creates the default layer, and Unpack fills that same object from the reader.
        /// </summary>
        public FlFramePppLcp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return PppLcp.ToString();
        }

        public override void FillDynamicFields()
        {
            PppLcp.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            PppLcp.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            PppLcp.Unpack(b);
        }
    }
}
