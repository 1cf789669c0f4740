/*
 * Carries raw payload bytes behind a two-byte count: Pack writes DataCount and then the bytes, and
 * Unpack reads the count and then that many bytes. DataCount is stored apart from Data, so after
 * changing Data, call FillDynamicFields to bring the two back in line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerTkPppPayload : FlLayer
    {
        public ushort DataCount {get;set;}

        public List<byte> Data { get; private set; }

        public FlLayerTkPppPayload():this(new byte[0])
        {
        }

        public FlLayerTkPppPayload(IEnumerable<byte> data)
        {
            Data = new List<byte>();
            Data.AddRange(data);

            DataCount = (ushort)data.Count();
        }

        public FlLayerTkPppPayload(IEndianBinaryReader b)
            :this()
        {
            Unpack( b );
        }

        #region Overrides

        public void FillDynamicFields()
        {
            DataCount = (ushort)Data.Count;
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(DataCount);
            b.Write(Data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            DataCount = b.ReadUInt16();
            Data.Clear();
            Data.AddRange(b.ReadBytes(DataCount));
        }

        #endregion
    }
}
