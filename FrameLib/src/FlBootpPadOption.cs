using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents a BOOTP pad option - 1 byte just to pad values.
    /// </summary>
    public class FlBootpPadOption : FlBootpOptionBase
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlBootpPadOption()
        {
            // The option is just this one type byte. GetOptionSize is inherited and returns 1.
            Type = FlBootpOptionType.Pad;
        }

        /// <summary>
        /// Constructor that unpacks its contents from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the option from.</param>
        public FlBootpPadOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter, use when need no additional values.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Writes only the type byte, with no length or content.
            base.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader, it is assumed that
        /// it is positioned at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Consumes the single type byte and nothing more.
            base.Unpack(b);
        }
    }
}
