using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the DHCP magic cookie at the start of the BOOTP options.
    /// </summary>
    public class FlBootpMagicCookie : FlBootpOptionBase
    {
        #region Members

        /// <summary>
        /// Other 3 bytes of DHCP Magic Cookie.
        /// </summary>
        public byte[] OtherCookieBytes { get; private set; }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpMagicCookie()
        {
            // The cookie is 4 bytes: Type as the first byte, then these three. It has no length
            // byte, so it derives from FlBootpOptionBase.
            Type = FlBootpOptionType.MagicCookie;
            OtherCookieBytes = new byte[3] { 130, 83, 99 };
        }

        /// <summary>
        /// Constructor. Unpacks this instance from an IEndianBinaryReader instance, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack this instance from.</param>
        public FlBootpMagicCookie(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(OtherCookieBytes);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The three bytes are taken as read, with no comparison against the defaults.
            OtherCookieBytes = b.ReadBytes(3);
        }

        /// <summary>
        /// Returns size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // 1 type byte + 3 cookie bytes = 4.
            return (ushort)(base.GetOptionSize() + 3);
        }

        /// <summary>
        /// Constructs a string representation of this object
        /// </summary>
        /// <returns>String representation of this object</returns>
        public override string ToString()
        {
            // Returns fixed text and does not read OtherCookieBytes.
            return "0x63 0x82 0x53 0x63";
        }

        #endregion // Methods
    }
}
