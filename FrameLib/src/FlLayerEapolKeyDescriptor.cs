using System;
using System.IO;
using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Base for the key descriptors carried in an EAPOL-Key body. The first byte on the wire is
    /// always the descriptor type; subclasses write and read everything after it.
    /// </summary>
    [TypeDisplayInfoAbstract("Eapol Key DeEscriptor",
        typeof(FlLayerEapolKeyDescriptorRC4),
        typeof(FlLayerEapolKeyDescriptor802dot11))]
    public abstract class FlLayerEapolKeyDescriptor
    {
        /// <summary>
        /// Key Type identifies the key descriptor format. Since RC4-based key descriptors and 
        /// 802.11 key descriptors may need to coexist on the same link, this field allows two 
        /// different key descriptors to be differentiated.
        /// </summary>
        public FlEapolKeyDescriptorType KeyType { get; set; }


        /// <summary>
        /// Attempts to discover the type of key to parse.
        /// </summary>
        public static FlLayerEapolKeyDescriptor StaticUnpack(IEndianBinaryReader b)
        {
            // Peek at the type byte, then step back one so the chosen subclass's Unpack reads the
            // type byte itself.
            FlEapolKeyDescriptorType type = (FlEapolKeyDescriptorType)b.ReadByte();
            b.BaseStream.Position -= 1;
            switch (type)
            {
                case FlEapolKeyDescriptorType.Rc4:
                    return new FlLayerEapolKeyDescriptorRC4(b);
                case FlEapolKeyDescriptorType.IEEE802dot11:
                    return new FlLayerEapolKeyDescriptor802dot11(b);
                default:
                    break;
            }
            // Any unrecognised type byte is parsed with the RC4 layout rather than rejected.
            return new FlLayerEapolKeyDescriptorRC4(b);
        }


        /// <summary>
        /// The type byte is written here, so InnerPack must not write it again.
        /// </summary>
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)KeyType);
            InnerPack(b);
        }


        public void Unpack(IEndianBinaryReader b)
        {
            KeyType = (FlEapolKeyDescriptorType)b.ReadByte();
            InnerUnpack(b);
        }


        /// <summary>
        /// Returns the length of the packet
        /// </summary>
        public ushort GetLength()
        {
            MemoryStream stream = new MemoryStream();
            IEndianBinaryWriter b = new EndianBinaryWriter(stream, Endianness.BigEndian);
            Pack(b);
            return (ushort)stream.ToArray().Length;
        }


        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        internal virtual void FillDynamicFields()
        {
        }
    }
}
