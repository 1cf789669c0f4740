/*
 * Base for LCP configuration options: a type byte, a one-byte length counting the whole option,
 * then type-specific content. StaticUnpack peeks the type, rewinds and builds one of six
 * subclasses, throwing for other types. Unlike packet bodies, options read straight from the
 * shared stream with no bounded sub-reader, so the bytes each subclass consumes decide where the
 * next option starts. Length is measured by packing into a scratch stream.
 */
using System;
using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("PPP LCP Option",
        typeof(FlLayerPppLcpOptionMaximumReceiveUnit),
        typeof(FlLayerPppLcpOptionAuthenticationProtocol),
        typeof(FlLayerPppLcpOptionQualityProtocol),
        typeof(FlLayerPppLcpOptionMagicNumber),
        typeof(FlLayerPppLcpOptionProtocolFieldCompression),
        typeof(FlLayerPppLcpOptionAddressAndControlFieldCompression))]
    public abstract class FlLayerPppLcpOption : IEndianPackable
    {
        protected abstract void InnerUnpack(IEndianBinaryReader b);
        protected abstract void InnerPack(IEndianBinaryWriter b);

        public static FlLayerPppLcpOption StaticUnpack(IEndianBinaryReader b)
        {
            PppLcpOptionType type = (PppLcpOptionType)b.ReadByte();
            b.BaseStream.Position -= 1;

            switch (type)
            {
                case PppLcpOptionType.MaximumReceiveUnit:
                    return new FlLayerPppLcpOptionMaximumReceiveUnit(b);

                case PppLcpOptionType.AuthenticationProtocol:
                    return new FlLayerPppLcpOptionAuthenticationProtocol(b);

                case PppLcpOptionType.QualityProtocol:
                    return new FlLayerPppLcpOptionQualityProtocol(b);

                case PppLcpOptionType.MagicNumber:
                    return new FlLayerPppLcpOptionMagicNumber(b);

                case PppLcpOptionType.ProtocolFieldCompression:
                    return new FlLayerPppLcpOptionProtocolFieldCompression(b);

                case PppLcpOptionType.AddressAndControlFieldCompression:
                    return new FlLayerPppLcpOptionAddressAndControlFieldCompression(b);
            }

            throw new NotImplementedException();
        }

        public PppLcpOptionType Type { get; set; }
        public byte Length { get; set; }

        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Type);
            b.Write(Length);
            InnerPack(b);
        }

        public virtual void Unpack(IEndianBinaryReader b)
        {
            Type = (PppLcpOptionType)b.ReadByte();
            Length = b.ReadByte();
            // Type and Length are set before InnerUnpack, so variable-length subclasses can size
            // their data from Length.
            InnerUnpack(b);
        }

        public int GetLength()
        {
            return FlLengthHelp.Length(this);
        }

        internal virtual void FillDynamicFields()
        {
            // The cast keeps only the low byte: a 256-byte option would store 0.
            Length = (byte)GetLength();
        }
    }
}
