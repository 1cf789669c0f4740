/*
 * Holds the first byte of an IPv4 header, with the version in the upper four bits and the header
 * length in the lower four. Pack and Unpack move it as a single byte.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIpv4Vhl : IEndianPackable
    {
        // 4 bits ea: version, header length
        private Byte vhl = 0x45;

        /// <summary>
        /// The default 0x45 reads as version 4 and header length 5. IPv4 counts the length in
        /// 32-bit words, so 5 means 20 bytes.
        /// </summary>
        public Byte Version { get { return (byte)(vhl >> 4); } set { vhl = (byte)((vhl & (byte)0x0F) | (byte)(value << 4)); } }
        /// <summary>
        /// The header length keeps four bits, e.g. 16 stores 0.
        /// </summary>
        public Byte HeaderLength { get { return (byte)(vhl & 0x0F); } set { vhl = (byte)((vhl & (byte)0xF0) | ((Byte)value & 0x0F)); } }

        #region Constructors
        public FlIpv4Vhl()
            :
            base()
        {

        }

        public FlIpv4Vhl(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(vhl);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            vhl = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
