using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the link layer DUIDs for DHCPv6
    /// </summary>
    public class FlDhcpV6DuidLLAddress : FlDhcpV6DuidAddressBase
    {
        #region Members

        /// <summary>
        /// Link layer real address
        /// </summary>
        public override MacAddress Address { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlDhcpV6DuidLLAddress()
            : this(new MacAddress())
        { }

        /// <summary>
        /// Constructor that assigns values to all members
        /// </summary>
        /// <param name="newAddress">The address to use</param>
        public FlDhcpV6DuidLLAddress(MacAddress newAddress)
        {
            // HardwareType is left at the base default in this constructor.
            DuidType = FlDhcpV6DuidTypes.DuidLL;
            Address = newAddress;
            // 2 type bytes + 2 hardware type bytes + 6 address bytes = 10.
            DuidLength = 10;
        }

        /// <summary>
        /// Constructor that assigns values to all members
        /// </summary>
        /// <param name="newAddress">>The address to use</param>
        /// <param name="hardwareType">The hardware type to use</param>
        public FlDhcpV6DuidLLAddress(MacAddress newAddress, ushort hardwareType)
        {
            DuidType = FlDhcpV6DuidTypes.DuidLL;
            HardwareType = hardwareType;
            Address = newAddress;
            DuidLength = 10;
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public FlDhcpV6DuidLLAddress(IEndianBinaryReader b)
            : this()
        {
            // UnpackDuid rewinds the stream, so b is on the DUID type when this runs.
            Unpack(b);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to unpack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // Written after the DUID type and hardware type that the base classes write.
            b.Write(Address.ToBytes());
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Always reads 6 bytes, whatever the hardware type is.
            Address = new MacAddress(b.ReadBytes(6));
            // Set again so that the length stays 10 after unpacking.
            DuidLength = 10;
        }
        #endregion
    }
}
