/*
 * Base for PPP CHAP packets: a code byte, an identifier byte and a 16-bit length covering the
 * whole packet, then code-specific content written by subclasses. StaticUnpack peeks the code to
 * choose a subclass, and Unpack hands that subclass a separate big-endian reader over exactly
 * Length − 4 body bytes, so subclasses can read to end of stream and leftover bytes are reported
 * as an error.
 */
using System;
using System.Linq;
using Utilities;
using System.IO;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("PPP CHAP Data", typeof(FlLayerPppChapDataValueAndName), typeof(FlLayerPppChapDataMessage))]
    public abstract class FlLayerPppChapData
    {
        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        public static FlLayerPppChapData StaticUnpack(IEndianBinaryReader b)
        {
            PppChapCode code = (PppChapCode)b.ReadByte();
            // Rewinds past the peeked code so the subclass's Unpack reads the header from its
            // first byte; the stream must be seekable.
            b.BaseStream.Position -= 1;

            switch (code)
            {
                case PppChapCode.ChallengeRequest:
                case PppChapCode.ChallengeResponse:
                    return new FlLayerPppChapDataValueAndName(b);

                case PppChapCode.Success:
                case PppChapCode.Failure:
                    return new FlLayerPppChapDataMessage(b);
            }

            throw new NotImplementedException();
        }

        public PppChapCode Code { get; set; }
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
            Code = (PppChapCode)b.ReadByte();
            Identifier = b.ReadByte();
            Length = b.ReadUInt16();

            // The 4 is the header just read (1 + 1 + 2 bytes): a Length of 20 gives a 16-byte
            // body.
            MemoryStream ms = new MemoryStream(b.ReadBytes(Length - 4));
            IEndianBinaryReader br = new EndianBinaryReader(ms, Endianness.BigEndian);
            InnerUnpack(br);
            if (br.BaseStream.Position != br.BaseStream.Length)
                throw new SelvorioInvalidOperationException("Failed to parse all bytes indicated by the length field");
        }

        public int GetLength()
        {
            MemoryStream ms = new MemoryStream();
            IEndianBinaryWriter bw = new EndianBinaryWriter(ms, Endianness.LittleEndian);
            Pack(bw);

            return ms.ToArray().Length;
        }

        internal virtual void FillDynamicFields()
        {
            // Length is always two bytes wide, so its stale value during packing does not change
            // the measured size.
            Length = (UInt16)GetLength();
        }
    }
}
