/*
 * CHAP body for challenge and response packets: a one-byte value length, that many value bytes,
 * then a name filling the rest of the packet, exposed as UTF-8. For example, a 22-byte body with
 * ValueLength 16 leaves a 5-byte name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppChapDataValueAndName : FlLayerPppChapData
    {
        public byte ValueLength { get; set; }

        public List<byte> Value { get; private set; }

        private byte[] name = new byte[0];
        public string Name
        {
            get { return Encoding.UTF8.GetString(name); }
            set { name = Encoding.UTF8.GetBytes(value); }
        }

        public FlLayerPppChapDataValueAndName()
            : base()
        {
            Value = new List<byte>();
        }

        public FlLayerPppChapDataValueAndName(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            base.FillDynamicFields();

            ValueLength = (byte)Value.Count;
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Writes the stored ValueLength rather than Value.Count, so FillDynamicFields must run
            // after Value changes; calling the base first is harmless since ValueLength's width
            // never changes.
            b.Write(ValueLength);
            b.Write(Value.ToArray());
            b.Write(name);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            ValueLength = b.ReadByte();
            Value.Clear();
            Value.AddRange(b.ReadBytes(ValueLength));

            name = b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position));
        }
    }
}
