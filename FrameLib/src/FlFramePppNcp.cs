/*
 * Frame holding a single PPP NCP layer and no payload; every operation, FillDynamicFields
 * included, goes straight to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppNcp : FlFrameBase
    {
        public FlLayerPppNcp PppNcp
        {
            get { return layer as FlLayerPppNcp; }
        }

        public FlFramePppNcp()
            : base()
        {
            layer = new FlLayerPppNcp();
        }

        /// <summary>
        /// If null is passed, PppNcp is null and every later call on the frame throws
        /// NullReferenceException.
        /// </summary>
        public FlFramePppNcp(FlLayerPppNcp p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// this() creates the default layer, and Unpack fills that same object from the reader.
        /// </summary>
        public FlFramePppNcp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return PppNcp.ToString();
        }

        public override void FillDynamicFields()
        {
            PppNcp.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            PppNcp.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            PppNcp.Unpack(b);
        }
    }
}
