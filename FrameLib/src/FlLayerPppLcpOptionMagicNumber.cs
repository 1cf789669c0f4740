using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP LCP magic number option.
    /// </summary>
    public class FlLayerPppLcpOptionMagicNumber : FlLayerPppLcpOption
    {
        /// <summary>
        /// MagicNumber field is the magic number.
        /// </summary>
        public UInt32 MagicNumber { get; set; }

        /// <summary>
        /// Create a FlLayerPppLcpOptionMagicNumber layer from the given binary reader.
        /// </summary>
        public FlLayerPppLcpOptionMagicNumber(IEndianBinaryReader b)
            : this()
        {
            // Unpack runs after this() so the defaults for Length and Type are overwritten by
            // whatever the stream holds.
            Unpack(b);
        }

        /// <summary>
        /// Create a default FlLayerPppLcpOptionMagicNumber.
        /// </summary>
        public FlLayerPppLcpOptionMagicNumber()
        {
            // Total option size in bytes: one type byte, one length byte and the four-byte magic
            // number, so 1 + 1 + 4 = 6.
            Length = 6;
            Type = FrameLib.PppLcpOptionType.MagicNumber;
        }

        /// <summary>
        /// Pack the PPP LCP magic number option.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Writes exactly four bytes, which must match the Length of 6 set in the constructor.
            b.Write(MagicNumber);
        }

        /// <summary>
        /// Unpack the PPP LCP magic number option
        /// </summary>
        /// <param name="b">Binary reader to read from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Reads exactly four bytes and does not consult Length, so a peer option with another
            // length leaves the stream misaligned.
            MagicNumber = b.ReadUInt32();
        }

    }
}
//--CODE GENERATOR END--
