using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Abstract class that provides for different 
    /// structures of TLV values
    /// </summary>
    public abstract class FlLldpTlvValueBase
    {
        public abstract void Pack(IEndianBinaryWriter b);

        public abstract void Unpack(IEndianBinaryReader b);
    }
}
