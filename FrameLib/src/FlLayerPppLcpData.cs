/*
 * Base for PPP LCP packets: a code byte, an identifier byte and a 16-bit total length, then
 * content written by subclasses. StaticUnpack peeks the code and maps configure codes, terminate
 * and code-reject codes, protocol reject, and echo and discard codes onto four body types,
 * throwing for any other code. Unpack bounds the body to Length − 4 bytes in a fresh big-endian
 * reader so subclasses may read to end of stream, and fails if bytes remain. Length is measured by
 * FlLengthHelp packing the object.
 */
using System;
using Utilities;
using System.IO;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("PPP LCP Data", typeof(FlLayerPppLcpDataConfigure), typeof(FlLayerPppLcpDataBytes), typeof(FlLayerPppLcpDataRejectedProtocol), typeof(FlLayerPppLcpDataMagicNumberAndBytes))]
    public abstract class FlLayerPppLcpData : IEndianPackable
    {
        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        public static FlLayerPppLcpData StaticUnpack(IEndianBinaryReader b)
        {
            PppLcpCode code = (PppLcpCode)b.ReadByte();
            // Rewind so the chosen subclass re-reads the code in its own Unpack.
            b.BaseStream.Position -= 1;

            switch (code)
            {
                case PppLcpCode.ConfigureRequest:
                case PppLcpCode.ConfigureAck:
                case PppLcpCode.ConfigureNak:
                case PppLcpCode.ConfigureReject:
                    return new FlLayerPppLcpDataConfigure(b);

                case PppLcpCode.TerminateRequest:
                case PppLcpCode.TerminateAck:
                case PppLcpCode.CodeReject:
                    return new FlLayerPppLcpDataBytes(b);

                case PppLcpCode.ProtocolReject:
                    return new FlLayerPppLcpDataRejectedProtocol(b);

                case PppLcpCode.EchoRequest:
                case PppLcpCode.EchoReply:
                case PppLcpCode.DiscardRequest:
                    return new FlLayerPppLcpDataMagicNumberAndBytes(b);
            }

            throw new NotImplementedException();
        }

        public PppLcpCode Code { get; set; }
        public byte Identifier { get; set; }
        public UInt16 Length { get; set; }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Code);
            b.Write(Identifier);
            b.Write(Length);
            InnerPack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Code = (PppLcpCode)b.ReadByte();
            Identifier = b.ReadByte();
            Length = b.ReadUInt16();

            // E.g. Length 8 on an echo request leaves four bytes: the magic number with empty
            // Data.
            MemoryStream ms = new MemoryStream(b.ReadBytes(Length - 4));
            IEndianBinaryReader br = new EndianBinaryReader(ms, Endianness.BigEndian);
            InnerUnpack(br);
            if (br.BaseStream.Position != br.BaseStream.Length)
                throw new SelvorioInvalidOperationException("Failed to parse all bytes indicated by the length field");
        }

        public int GetLength()
        {
            return FlLengthHelp.Length(this);
        }

        internal virtual void FillDynamicFields()
        {
            // Length's width is fixed, so its stale value while measuring does not affect the
            // result.
            Length = (UInt16)GetLength();
        }
    }
}
