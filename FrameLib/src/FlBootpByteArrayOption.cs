using Utilities;
using System;

namespace FrameLib
{
    /// <summary>
    /// This class represents a BOOTP component (DHCP option) that holds a byte array.
    /// </summary>
    public class FlBootpByteArrayOption : FlBootpOptionWithLength
    {
        #region Members

        /// <summary>
        /// The value held by this option instance packed in a byte array.
        /// </summary>
        public byte[] OptionValue { get; set; }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpByteArrayOption()
            : this(FlBootpOptionType.RelayAgent, new byte[0])
        { }

        /// <summary>
        /// Constructor that assigns values to a all memebers.
        /// </summary>
        public FlBootpByteArrayOption(FlBootpOptionType optType, byte[] newValue)
        {
            Type = optType;
            // Length mirrors the array size and goes on the wire as a single byte.
            Length = (byte)newValue.Length;
            OptionValue = newValue;
        }

        /// <summary>
        /// Constructor that unpacks a byte array into this instance.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public FlBootpByteArrayOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // Uses the array length, not Length. A 5-byte value gives 1 + 1 + 5 = 7.
            return (ushort)(base.GetOptionSize() + OptionValue.Length);
        }

        /// <summary>
        /// Packs the option into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // The base writes Length, not the array size, so Length must be kept in step if
            // OptionValue is replaced after construction.
            b.Write(OptionValue);
        }

        /// <summary>
        /// Unpacks the option from an IEndianBinaryReader, assumes the BaseStream is positioned
        /// at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Reads exactly Length bytes, which the base Unpack set just before. A Length of 0
            // yields an empty array.
            OptionValue = b.ReadBytes(Length);
        }

        #endregion // Methods
    }
}
