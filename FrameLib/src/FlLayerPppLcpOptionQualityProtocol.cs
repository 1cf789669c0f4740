/*
 * LCP option naming a quality protocol by 16-bit number, with any further bytes kept in Data. New
 * instances default to length 4, LinkQualityReport and no data, and the reader constructor
 * overwrites those defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpOptionQualityProtocol : FlLayerPppLcpOption
    {
        public PppLcpQualityProtocol QualityProtocol { get; set; }

        public List<byte> Data { get; private set; }

        public FlLayerPppLcpOptionQualityProtocol(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerPppLcpOptionQualityProtocol()
        {
            Length = 4;
            Type = PppLcpOptionType.QualityProtocol;
            QualityProtocol = PppLcpQualityProtocol.LinkQualityReport;
            Data = new List<byte>();
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write((UInt16)QualityProtocol);
            b.Write(Data.ToArray());
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            QualityProtocol = (PppLcpQualityProtocol)b.ReadUInt16();
            Data.Clear();
            // Length minus the four type, length and protocol bytes gives the data size; Length 8
            // yields four bytes.
            Data.AddRange(b.ReadBytes(Length - 4));
        }
    }
}
