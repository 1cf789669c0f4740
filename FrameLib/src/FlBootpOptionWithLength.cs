using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the basic optio with its length (1 byte).
    /// </summary>
    public abstract class FlBootpOptionWithLength : FlBootpOptionBase
    {
        /// <summary>
        /// The length of the contents of this option.
        /// </summary>
        public byte Length { get; set; }

        /// <summary>
        /// Returns the size of the object.
        /// </summary>
        /// <returns>Size in bytes.</returns>
        public override ushort GetOptionSize()
        {
            // Adds the 1-byte length field to the type byte, for a 2-byte header.
            return (ushort)(base.GetOptionSize() + 1);
        }

        /// <summary>
        /// Packs all members of this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // The length byte follows the type byte. Derived classes write their content after
            // this call.
            b.Write(Length);
        }

        /// <summary>
        /// Unpacks all memberst of this instance from an IEndianBinaryReader, it is assumed that
        /// it is on the beginning of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Derived Unpack methods read their content after this returns. The byte array option
            // relies on Length being set here.
            Length = b.ReadByte();
        }
    }
}
