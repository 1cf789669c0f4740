/*
 * Holds one byte in which bit 3 is the suppress flag and the low three bits are the robustness
 * value. The properties change only those bits, and Pack and Unpack copy the byte unchanged.
 */
using Utilities;

namespace FrameLib
{
    public class FlIpmcSupressAndQrv : IEndianPackable
    {
        /// <summary>
        /// The default 0x02 reads as suppress off and robustness 2.
        /// </summary>
        private byte supressAndQrv = (byte)0x02;
        public bool Supress { get { return (supressAndQrv & 8) != 0; } set { if (value) supressAndQrv |= 8; else supressAndQrv &= (byte)0xF7; } }
        /// <summary>
        /// Only three bits are kept, e.g. setting 9 stores 1, and the suppress bit is left alone.
        /// </summary>
        public byte QueryRobustness { get { return (byte)(supressAndQrv & 7); } set { supressAndQrv = (byte)((supressAndQrv & ~7) | (value & 7)); } }

        public FlIpmcSupressAndQrv()
        {

        }

        public FlIpmcSupressAndQrv(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(supressAndQrv);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            supressAndQrv = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
    }
}
