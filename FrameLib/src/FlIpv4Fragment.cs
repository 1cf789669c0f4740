/*
 * Holds the 16-bit IPv4 flags-and-offset word: the top three bits are flags and the low thirteen
 * are the offset value. Pack and Unpack move the whole word through the endian writer and reader.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIpv4Fragment : IEndianPackable
    {
        private UInt16 fragment;

        /// <summary>
        /// Flags are masked with 0xE000 without shifting, so the enum values are read and written
        /// in place at bits 13 to 15.
        /// </summary>
        public Ipv4FragmentFlags Flags { get { return (Ipv4FragmentFlags)(UInt16)(fragment & 0xE000); } set { fragment = (UInt16)((fragment & 0x1FFF) | ((UInt16)value & 0xE000)); } }
        /// <summary>
        /// The value is limited to 13 bits, e.g. 0x2001 stores 1 and leaves the flag bits
        /// untouched.
        /// </summary>
        public UInt16 Value { get { return (UInt16)(fragment & 0x1FFF); } set { fragment = (UInt16)((fragment & 0xE000) | (value & 0x1FFF)); } }

        #region Constructors
        public FlIpv4Fragment()
            :
            base()
        {
        }

        public FlIpv4Fragment(IEndianBinaryReader b)
            :
            this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(fragment);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            fragment = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
