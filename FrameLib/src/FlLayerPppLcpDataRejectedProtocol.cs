/*
 * LCP body for protocol reject packets: the 16-bit number of the rejected protocol, then all
 * remaining body bytes kept raw in Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpDataRejectedProtocol : FlLayerPppLcpData
    {
        public FlPppProtocol RejectedProtocol { get; set; }

        public List<byte> Data { get; private set; }

        public FlLayerPppLcpDataRejectedProtocol()
            : base()
        {
            Data = new List<byte>();
        }

        public FlLayerPppLcpDataRejectedProtocol(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write((UInt16)RejectedProtocol);
            b.Write(Data.ToArray());
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Numbers not defined in FlPppProtocol still convert without error, so unknown
            // protocols round-trip unchanged.
            RejectedProtocol = (FlPppProtocol)b.ReadUInt16();
            Data.Clear();
            Data.AddRange(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));
        }
    }
}
