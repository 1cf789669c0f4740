using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Abstract class that provides for different 
    /// structures of DPoE extension packets
    /// </summary>
    public abstract class FlLldpDpoeExtensionValueBase
    {
        /// <summary>
        /// Reads the extension body that follows the OUI and subtype bytes of an organizationally
        /// specific TLV.
        /// </summary>
        public abstract void Unpack(IEndianBinaryReader b);

        public abstract void Pack(IEndianBinaryWriter b);

    }
}
