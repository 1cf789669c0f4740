using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the stop byte used at the end of the option section in BOOTP messages.
    /// </summary>
    public class FlBootpStopByteOption : FlBootpOptionBase
    {
        #region Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpStopByteOption()
        {
            // The end marker is one type byte with no length field. Its size is 1, inherited from
            // the base.
            Type = FlBootpOptionType.End;
        }

        /// <summary>
        /// Constructor. Unpacks all memebrs of this instance from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public FlBootpStopByteOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Packs all memebrs of this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Only the type byte is written, so no length byte may follow it.
            base.Pack(b);
        }

        /// <summary>
        /// Unpacks all memebrs of this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Reads the type byte only. The stream is left on the byte after the end marker.
            base.Unpack(b);
        }

        #endregion
    }
}
