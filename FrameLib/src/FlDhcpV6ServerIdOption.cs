/*
 * Server identifier option: a DUID option with the server-id code. Its default DUID is a
 * link-layer DUID built from a new MacAddress.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6ServerIdOption : FlDhcpV6DuidOptionBase
    {
        public FlDhcpV6ServerIdOption()
            : this(new FlDhcpV6DuidLLAddress(new MacAddress())) { }

        public FlDhcpV6ServerIdOption(FlDhcpV6DuidBase aDuid)
        {
            OptionCode = FlDhcpV6OptCodes.ServerId;
            Duid = aDuid;
            // The length is copied from the DUID only once here; a null DUID throws at this point.
            OptionLength = aDuid.DuidLength;
        }

        public FlDhcpV6ServerIdOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
    }
}
