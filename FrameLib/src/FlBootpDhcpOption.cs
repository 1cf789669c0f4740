using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents a DHCP message type option in BOOTP packets.
    /// </summary>
    public class FlBootpDhcpOption : FlBootpOptionWithLength
    {
        #region Members

        /// <summary>
        /// The DHCP message type of this instance.
        /// </summary>
        public FlDhcpMessageType MessageType { get; set; }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpDhcpOption()
            : this(FlDhcpMessageType.DhcpAck)
        { }

        /// <summary>
        /// Constructor that assigns values to all members.
        /// </summary>
        /// <param name="msgType">The new value of MessageType.</param>
        public FlBootpDhcpOption(FlDhcpMessageType msgType)
        {
            Type = FlBootpOptionType.DhcpMsgType;
            // The message type is a single byte, so Length is 1.
            Length = 1;
            MessageType = msgType;
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public FlBootpDhcpOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns> size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // 1 type byte + 1 length byte + 1 message type byte = 3.
            return (ushort)(base.GetOptionSize() + 1);
        }

        /// <summary>
        /// Packs this object into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write((byte)MessageType);
        }

        /// <summary>
        /// Unpacks this object from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The byte is cast without validation, so values outside FlDhcpMessageType are kept as
            // raw numbers. One byte is consumed whatever Length says.
            MessageType = (FlDhcpMessageType)b.ReadByte();
        }

        #endregion // Methods
    }
}
