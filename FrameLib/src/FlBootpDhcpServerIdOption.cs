using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents a BOOTP component (DHCP option) that holds the Id of a DHCP server
    /// as an IP address.
    /// </summary>
    public class FlBootpDhcpServerIdOption : FlBootpAddressOption
    {
        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpDhcpServerIdOption() : this(new IpAddress())
        { }

        /// <summary>
        /// Constructor that assigns values to all members.
        /// </summary>
        public FlBootpDhcpServerIdOption(IpAddress idValue)
            : base(FlBootpOptionType.DhcpServerId, idValue)
        { }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader instance, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack this insance from.</param>
        public FlBootpDhcpServerIdOption(IEndianBinaryReader b)
            : this()
        {
            // Same layout as the address option: type, length, then 4 address bytes, 6 bytes in
            // total. Unpack takes the type from the stream.
            Unpack(b);
        }

        #endregion // Methods
    }
}
