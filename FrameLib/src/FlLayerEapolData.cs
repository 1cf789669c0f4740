/*
 * Base of EAPOL bodies, which start with a version byte and a packet type byte. Pack and Unpack
 * handle these two bytes and leave the rest to the subclass. StaticUnpack reads them first to
 * choose the subclass, whose reader constructor then parses the whole body from its first byte.
 */
using System;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Base class for Eapol Packet Data.
    /// </summary>
    [TypeDisplayInfoAbstract("Eapol Packet Data",
        typeof(FlLayerEapolDataEapPacket),
        typeof(FlLayerEapolDataStart),
        typeof(FlLayerEapolDataLogoff),
        typeof(FlLayerEapolDataKey),
        typeof(FlLayerEapolDataEncapsulatedAsfAlert))]
    public abstract class FlLayerEapolData
    {
        /// <summary>
        /// Version of the Eapol Packet
        /// </summary>
        public byte Version { get; set; }


        /// <summary>
        /// Type of the Eapol Packet, Eap Packet, Eapol-Start, Eapol-Logoff,
        /// Eapol-Key, or Encapsulated-ASF-Alert.
        /// </summary>
        public FlEapolPacketType Type { get; set; }


        public static FlLayerEapolData StaticUnpack(IEndianBinaryReader b)
        {
            byte version = b.ReadByte();
            FlEapolPacketType type = (FlEapolPacketType)b.ReadByte();
            // Rewind over both header bytes. Every subclass reader constructor calls Unpack, which
            // reads Version and Type again, so without this rewind each later field would be read
            // two bytes late.
            b.BaseStream.Position -= 2;

            switch (type)
            {
                case FlEapolPacketType.EapPacket:
                    return new FlLayerEapolDataEapPacket(b);
                case FlEapolPacketType.EapolStart:
                    return new FlLayerEapolDataStart(b);
                case FlEapolPacketType.EapolLogoff:
                    return new FlLayerEapolDataLogoff(b);
                case FlEapolPacketType.EapolKey:
                    return new FlLayerEapolDataKey(b);
                case FlEapolPacketType.EapolEncaspulatedAsfAlert:
                    return new FlLayerEapolDataEncapsulatedAsfAlert(b);
                // An unknown type is parsed as an EAP packet.
                default:
                    return new FlLayerEapolDataEapPacket(b);
            }
        }


        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Version);
            b.Write((byte)Type);
            InnerPack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Version = b.ReadByte();
            Type = (FlEapolPacketType)b.ReadByte();
            InnerUnpack(b);
        }


        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);


        /// <summary>
        /// This is empty here. Overrides recompute derived fields, such as a length, before
        /// packing.
        /// </summary>
        internal virtual void FillDynamicFields()
        {
        }
    }
}
