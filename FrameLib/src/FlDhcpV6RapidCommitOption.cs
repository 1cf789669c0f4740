/*
 * Header-only rapid commit option with a zero-length body. The reader constructor calls
 * base.Unpack directly without running the default constructor, so its code and length come only
 * from the stream.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6RapidCommitOption : FlDhcpV6OptionBase
    {
        public FlDhcpV6RapidCommitOption()
        {
            OptionCode = FlDhcpV6OptCodes.RapidCommit;
            OptionLength = 0;
        }

        public FlDhcpV6RapidCommitOption(IEndianBinaryReader b)
        {
            base.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
        }

        public override void FillDynamicFields() { }
    }
}
