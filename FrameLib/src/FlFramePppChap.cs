/*
 * Frame holding a single PPP CHAP layer and no payload; every operation, FillDynamicFields
 * included, goes straight to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppChap : FlFrameBase
    {
        public FlLayerPppChap PppChap
        {
            get { return layer as FlLayerPppChap; }
        }

        public FlFramePppChap()
            : base()
        {
            layer = new FlLayerPppChap();
        }

        /// <summary>
        /// If null is passed, PppChap is null and every later call on the frame throws
        /// NullReferenceException.
        /// </summary>
        public FlFramePppChap(FlLayerPppChap p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// this() creates the default layer, and Unpack fills that same object from the reader.
        /// </summary>
        public FlFramePppChap(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return PppChap.ToString();
        }

        public override void FillDynamicFields()
        {
            PppChap.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            PppChap.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            PppChap.Unpack(b);
        }
    }
}
