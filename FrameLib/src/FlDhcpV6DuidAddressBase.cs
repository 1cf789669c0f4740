using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents a base class for DHCPv6 addressing DUIDs
    /// </summary>
    public abstract class FlDhcpV6DuidAddressBase : FlDhcpV6DuidBase
    {
        #region Members

        /// <summary>
        /// The hardware type
        /// </summary>
        public ushort HardwareType { get; set; }

        /// <summary>
        /// Hardware address
        /// </summary>
        public abstract MacAddress Address { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlDhcpV6DuidAddressBase()
        {
            // Address is abstract, so this assignment runs the derived property before the derived
            // constructor body. That constructor then sets Address again.
            HardwareType = 0x1;
            Address = new MacAddress();
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // The hardware type follows the 2-byte DUID type. Derived classes append the address
            // after this.
            b.Write(HardwareType);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Read immediately after the DUID type, matching the order used by Pack.
            HardwareType = b.ReadUInt16();
        }
        #endregion
    }
}
