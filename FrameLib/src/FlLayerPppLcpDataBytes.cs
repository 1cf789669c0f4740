/*
 * LCP body for terminate and code-reject packets, keeping everything after the four-byte header as
 * raw bytes. Unpack reads to the end of the length-bounded reader, so Data holds the whole body
 * and packs back unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpDataBytes : FlLayerPppLcpData
    {
        public List<byte> Data { get; private set; }

        public FlLayerPppLcpDataBytes()
            : base()
        {
            Data = new List<byte>();
        }

        public FlLayerPppLcpDataBytes(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Data.ToArray());
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Data.Clear();
            Data.AddRange(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));
        }
    }
}
