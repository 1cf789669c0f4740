/*
 * Carries an opaque byte payload prefixed by a 16-bit byte count. Pack writes the count and then
 * the bytes, and Unpack reads the count and then exactly that many bytes. DataCount is stored
 * apart from Data, so FillDynamicFields must be called after Data changes for Pack to write a
 * matching count.
 */
namespace FrameLib
{
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;

    public class FlLayerTkEthPayload : FlLayer
    {
        public ushort DataCount { get; set; }
        public List<byte> Data { get; private set; }

        public FlLayerTkEthPayload()
            : this(new byte[] { })
        {
        }

        public FlLayerTkEthPayload(IEnumerable<byte> data)
        {
            Data = new List<byte>();
            Data.AddRange(data);
            // The cast keeps only the low 16 bits, so 65536 bytes would give a count of 0.
            DataCount = (ushort)data.Count();
        }

        public FlLayerTkEthPayload(IEndianBinaryReader b)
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
            // Cleared before refilling, so a reused object holds only this message's bytes.
            Data.Clear();
            Data.AddRange(b.ReadBytes(DataCount));
        }
    }
}
