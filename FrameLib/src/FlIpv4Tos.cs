/*
 * Gives two overlapping views of the IPv4 type-of-service byte: precedence in the top three bits
 * with five flag bits below it, and DSCP in the top six bits with ECN in the low two. All four
 * properties edit the same byte, so writing one view changes what the other reads.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIpv4Tos : IEndianPackable
    {
        private Byte tos;

        /// <summary>
        /// Precedence is cast to byte after the shift, so values above 7 lose their high bits, e.g.
        /// 8 stores 0.
        /// </summary>
        public Byte TosPri { get { return (byte)(tos >> 5); } set { tos = (byte)((tos & (byte)0x1F) | (byte)(value << 5)); } }
        public TosFlags TosFlags { get { return (TosFlags)(Byte)(tos & 0x1F); } set { tos = (byte)((tos & (byte)0xE0) | ((Byte)value & 0x1F)); } }
        /// <summary>
        /// DSCP shifts left two and keeps the ECN bits, e.g. DSCP 46 with ECN 0 gives 0xB8, which
        /// reads back as TosPri 5.
        /// </summary>
        public Byte Dscp { get { return (byte)(tos >> 2); } set { tos = (byte)((tos & (byte)0x03) | (byte)(value << 2)); } }
        public IpEcn Ecn { get { return (IpEcn)(Byte)(tos & 0x03); } set { tos = (byte)((tos & (byte)0xFC) | ((Byte)value & 0x03)); } }

        #region Constructors

        public FlIpv4Tos() : base()
        {
        }

        public FlIpv4Tos(IEndianBinaryReader b) : this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(tos);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            tos = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
