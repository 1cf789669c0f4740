/*
 * Frame holding a single PPP PAP layer and no payload; every operation, FillDynamicFields
 * included, goes straight to that layer.
 */
using Utilities;

namespace FrameLib
{
    public class FlFramePppPap : FlFrameBase
    {
        public FlLayerPppPap PppPap
        {
            get { return layer as FlLayerPppPap; }
        }

        public FlFramePppPap()
            : base()
        {
            layer = new FlLayerPppPap();
        }

        /// <summary>
        /// If null is passed, PppPap is null and every later call on the frame throws
        /// NullReferenceException.
        /// </summary>
        public FlFramePppPap(FlLayerPppPap p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// this() creates the default layer, and Unpack fills that same object from the reader.
        /// </summary>
        public FlFramePppPap(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return PppPap.ToString();
        }

        public override void FillDynamicFields()
        {
            PppPap.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            PppPap.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            PppPap.Unpack(b);
        }
    }
}
