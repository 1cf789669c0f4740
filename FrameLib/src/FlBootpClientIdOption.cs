using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents a BOOTP component (DHCP option) that holds a client Id.
    /// </summary>
    public class FlBootpClientIdOption : FlBootpOptionWithLength
    {
        #region Members

        /// <summary>
        /// The type of id (1 is Ethernet MAC).
        /// </summary>
        public byte IdType { get; set; }

        /// <summary>
        /// A Mac address held in this component.
        /// </summary>
        public MacAddress OptionValue { get; set; }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpClientIdOption()
            : this(new MacAddress())
        { }

        /// <summary>
        /// Constructor that assign values to all members.
        /// </summary>
        public FlBootpClientIdOption(MacAddress idValue)
        {
            Type = FlBootpOptionType.ClientId;
            IdType = 1;
            Length = 7;
            OptionValue = idValue;
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader instance, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public FlBootpClientIdOption(IEndianBinaryReader b)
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
            return (ushort)(base.GetOptionSize() + 7);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(IdType);
            OptionValue.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            if (Length < 7)
            {
                b.ReadBytes(Length);
                return;
            }
            IdType = b.ReadByte();
            OptionValue = new MacAddress(b.ReadBytes(6));
            b.ReadBytes(Length - 7);
        }

        #endregion //Methods
    }
}
