/*
 * Represents an EAPOL-Logoff body. After the base's version and type bytes, it packs and unpacks
 * only a two-byte Length.
 */
using Utilities;

namespace FrameLib
{
    public class FlLayerEapolDataLogoff : FlLayerEapolData
    {
        /// <summary>
        /// Length of 0, Logoff packets are sent with no payload.
        /// </summary>
        public ushort Length { get; private set; }


        public FlLayerEapolDataLogoff()
        {
            Version = 2;
            Type = FlEapolPacketType.EapolLogoff;
            Length = 0;
        }

        public FlLayerEapolDataLogoff(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Length is not derived from other fields, so there is nothing to recompute.
        /// </summary>
        internal override void FillDynamicFields()
        {
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Length);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Length takes the value found in the stream. No bytes after it are read.
            Length = b.ReadUInt16();
        }
    }
}
