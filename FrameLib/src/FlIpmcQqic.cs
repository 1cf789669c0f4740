/*
 * Wraps one querier's query interval code byte: when the top bit is clear, the low seven bits are
 * a plain integer. Pack and Unpack copy the byte as is.
 */
using Utilities;

namespace FrameLib
{
    public class FlIpmcQqic : IEndianPackable
    {
        /// <summary>
        /// The default 0x7D has its top bit clear and reads as the integer 125.
        /// </summary>
        private byte qqic = (byte)0x7D;
        public bool IsInteger { get { return (qqic & 0x80) == 0; } }
        /// <summary>
        /// The setter keeps the top bit and masks the value to seven bits, e.g. 200 stores 72.
        /// </summary>
        public byte AsInteger { get { return (byte)(qqic & 0x7F); } set { qqic = (byte)((qqic & 0x80) | (value & 0x7F)); } }

        public FlIpmcQqic()
        {

        }

        public FlIpmcQqic(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(qqic);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            qqic = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
    }
}
