/*
 * One MPCP grant: a 32-bit start time and a 16-bit length, packed and unpacked as six bytes in
 * that order.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class MpcpGrant
    {
        public UInt32 StartTime { get; set; }

        public UInt16 Length { get; set; }

        public MpcpGrant()
        {
        }

        public MpcpGrant(IEndianBinaryReader b)
            :this()
        {
            Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(StartTime);
            b.Write(Length);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            StartTime = b.ReadUInt32();
            Length = b.ReadUInt16();
        }
    }
}
