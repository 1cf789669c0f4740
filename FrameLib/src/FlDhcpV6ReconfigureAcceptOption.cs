/*
 * Header-only reconfigure-accept option. Its body is empty, so Pack and Unpack touch only the code
 * and length, and the reader constructor starts from the defaults before reading them.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6ReconfigureAcceptOption : FlDhcpV6OptionBase
    {
        public FlDhcpV6ReconfigureAcceptOption()
        {
            OptionCode = FlDhcpV6OptCodes.ReconfigureAccept;
            OptionLength = 0;
        }

        public FlDhcpV6ReconfigureAcceptOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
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
