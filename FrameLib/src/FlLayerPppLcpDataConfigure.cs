/*
 * LCP body for configure request, ack, nak and reject packets: options placed back to back with no
 * count. Unpack keeps reading options until the length-bounded reader runs out, each option's own
 * encoding deciding where the next begins, so a four-byte packet yields no options.
 * FillDynamicFields fixes the packet length, then each option's length.
 */
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpDataConfigure : FlLayerPppLcpData
    {
        public List<FlLayerPppLcpOption> Options { get; private set; }

        public FlLayerPppLcpDataConfigure()
            : base()
        {
            Options = new List<FlLayerPppLcpOption>();
        }

        public FlLayerPppLcpDataConfigure(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            base.FillDynamicFields();

            foreach (var option in Options)
                option.FillDynamicFields();
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            foreach (FlLayerPppLcpOption option in Options)
                option.Pack(b);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Options.Clear();
            while (b.BaseStream.Position != b.BaseStream.Length)
                Options.Add(FlLayerPppLcpOption.StaticUnpack(b));
        }
    }
}
