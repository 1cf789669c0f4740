/*
 * LCP body for echo request, echo reply and discard request packets: a 32-bit magic number
 * followed by raw data filling the rest. A 10-byte body yields the number plus 6 data bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpDataMagicNumberAndBytes : FlLayerPppLcpData
    {
        public UInt32 MagicNumber { get; set; }
        public List<byte> Data { get; private set; }

        public FlLayerPppLcpDataMagicNumberAndBytes()
            : base()
        {
            Data = new List<byte>();
        }

        public FlLayerPppLcpDataMagicNumberAndBytes(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Written in the byte order of the caller's writer.
            b.Write(MagicNumber);
            b.Write(Data.ToArray());
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            MagicNumber = b.ReadUInt32();
            Data.Clear();
            Data.AddRange(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));
        }
    }
}
