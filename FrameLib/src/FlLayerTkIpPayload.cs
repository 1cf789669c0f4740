/*
 * Length-prefixed byte payload: a 16-bit count followed by the raw bytes, in the same order for
 * Pack and Unpack. DataCount only tracks Data when it is set by the constructor, by Unpack or by
 * FillDynamicFields, so call FillDynamicFields before packing after any edit to Data.
 */
namespace FrameLib
{
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;

    public class FlLayerTkIpPayload : FlLayer
    {
        public ushort DataCount { get; set; }
        public List<byte> Data { get; private set; }

        public FlLayerTkIpPayload()
            : this( new byte[]{})
        {
        }

        public FlLayerTkIpPayload(IEnumerable<byte> data)
        {
            Data = new List<byte>();
            Data.AddRange(data);
            // Truncates to 16 bits; for example, 70000 bytes would give 4464.
            DataCount = (ushort) data.Count();
        }

        public FlLayerTkIpPayload(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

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
            // Emptied first, so bytes from an earlier Unpack on the same object do not remain.
            Data.Clear();
            Data.AddRange(b.ReadBytes(DataCount));
        }
    }

}
