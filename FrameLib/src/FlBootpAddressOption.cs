using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents a BOOTP component (DHCP option) that holds an IP address.
    /// </summary>
    public class FlBootpAddressOption : FlBootpOptionWithLength
    {
        #region Members

        /// <summary>
        /// An IP address assigned with this component.
        /// </summary>
        public IpAddress OptionValue { get; set; }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Deafult constructor.
        /// </summary>
        public FlBootpAddressOption()
            : this(FlBootpOptionType.SubnetMask, new IpAddress())
        { }

        /// <summary>
        /// Constructor that assigns values to all members.
        /// </summary>
        public FlBootpAddressOption(FlBootpOptionType type, IpAddress addr)
        {
            // Length is fixed at 4, the size of an IPv4 address, whatever address is passed in.
            Type = type;
            Length = 4;
            OptionValue = addr;
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader instance, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public FlBootpAddressOption(IEndianBinaryReader b)
            : this()
        {
            // Unpack replaces the SubnetMask type set by the default constructor with the type
            // read from the stream.
            Unpack(b);
        }

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // Type byte, length byte, then Length content bytes: 1 + 1 + 4 = 6 for an address
            // option.
            return (ushort)(base.GetOptionSize() + Length);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack the option into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // The base writes type and length first, and the address bytes must follow them in
            // that order.
            base.Pack(b);
            OptionValue.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Exactly 4 bytes are read for the address, whatever Length the base Unpack just read.
            OptionValue = new IpAddress(b.ReadUInt32());
        }

        #endregion // Methods
    }
}
