using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents a BOOTP component (DHCP option) that holds a duration of time in seconds.
    /// </summary>
    public class FlBootpDhcpTimeOption : FlBootpOptionWithLength
    {
        #region Members

        /// <summary>
        /// A time period in seconds.
        /// </summary>
        public uint OptionValue { get; set; }

        #endregion // Members

        #region Methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpDhcpTimeOption()
            : this(FlBootpOptionType.SubnetMask, 0)
        { }

        /// <summary>
        /// Constructor that assigns values to all members.
        /// </summary>
        /// <param name="type">The new value of Type.</param>
        /// <param name="time">The new value of OptionValue.</param>
        public FlBootpDhcpTimeOption(FlBootpOptionType type, uint time)
        {
            Type = type;
            // The value is a 32-bit count of seconds, so Length is 4.
            Length = 4;
            OptionValue = time;
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader instance, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack this instance from.</param>
        public FlBootpDhcpTimeOption(IEndianBinaryReader b)
            : this()
        {
            // Unpack overwrites the SubnetMask type left by the default constructor.
            Unpack(b);
        }

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // Fixed at 1 + 1 + 4 = 6 bytes, independent of the Length field.
            return (ushort)(base.GetOptionSize() + 4);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // Written as a 4-byte unsigned integer after the type and length bytes.
            b.Write(OptionValue);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Always consumes 4 bytes, whatever Length was read.
            OptionValue = b.ReadUInt32();
        }

        #endregion // Methods
    }
}
