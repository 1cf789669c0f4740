/*
 * LCP option carrying a 16-bit maximum receive unit, four bytes packed, defaulting to 1514 with
 * type and length preset. Unpack reads exactly two value bytes whatever the length byte says.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpOptionMaximumReceiveUnit : FlLayerPppLcpOption
    {
        public UInt16 MaximumReceiveUnit { get; set; }

        public FlLayerPppLcpOptionMaximumReceiveUnit(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerPppLcpOptionMaximumReceiveUnit()
        {
            Length = 4;
            Type = PppLcpOptionType.MaximumReceiveUnit;
            MaximumReceiveUnit = 1514;
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(MaximumReceiveUnit);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            MaximumReceiveUnit = b.ReadUInt16();
        }
    }
}
