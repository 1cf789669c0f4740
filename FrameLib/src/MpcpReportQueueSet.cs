/*
 * One MPCP report queue set: a bitmap byte followed by one 16-bit report for each set bit.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class MpcpReportQueueSet
    {
        public MpcpReportFlags Flags { get; set; }
        public List<UInt16> Reports { get; set; }

        public MpcpReportQueueSet()
        {
            Reports = new List<UInt16>();
        }

        public MpcpReportQueueSet(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Flags);
            foreach (UInt16 u in Reports)
                b.Write(u);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Flags = (MpcpReportFlags)b.ReadByte();
            Reports.Clear();
            // Bits are scanned lowest first, so flags 0x05 reads two reports for bits 0 and 2;
            // Pack writes Reports as is, so their count must match the set bits.
            for (int i = 0; i < 8; i++)
                if (((byte)Flags & (1 << i)) != 0)
                    Reports.Add(b.ReadUInt16());
        }
    }
}
