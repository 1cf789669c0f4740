using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents the "Client Identifier" DHCPv6 option.
    /// </summary>
    public class FlDhcpV6ClientIdOption : FlDhcpV6DuidOptionBase
    {
        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlDhcpV6ClientIdOption()
            : this(new FlDhcpV6DuidLLAddress(new MacAddress()))
        { }

        /// <summary>
        /// Constructor that assigns values to all members.
        /// </summary>
        public FlDhcpV6ClientIdOption(FlDhcpV6DuidBase aDuid)
        {
            // OptionLength is taken from the DUID at construction. Replacing Duid later does not
            // update it.
            OptionCode = FlDhcpV6OptCodes.ClientId;
            Duid = aDuid;
            // For a link-layer DUID this is 10: a 2-byte type, a 2-byte hardware type and a 6-byte
            // address.
            OptionLength = aDuid.DuidLength;
        }

        /// <summary>
        /// Constructor. Unpacks all members of this instance from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public FlDhcpV6ClientIdOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #endregion
    }
}
