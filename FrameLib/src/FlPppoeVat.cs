/*
 * Holds the PPPoE version in the upper four bits of one byte and the type in the lower four. Pack
 * and Unpack move that byte unchanged.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlPppoeVat : IEndianPackable
    {
        // Fixed length of 1 byte
        byte vat = (byte)0x11;
        /// <summary>
        /// The default 0x11 reads as version 1 and type 1. The byte cast drops shifted high bits,
        /// so setting the version to 0x12 keeps only 2.
        /// </summary>
        public PppoeVersion Version { get { return (PppoeVersion)(vat >> 4); } set { vat = (byte)((vat & 0xF) | ((byte)value << 4)); } }
        /// <summary>
        /// The type keeps four bits and leaves the version half alone.
        /// </summary>
        public PppoeType Type { get { return (PppoeType)(vat & 0xF); } set { vat = (byte)((vat & ~0xF) | ((byte)value & 0xF)); } }

        #region Constructors
        public FlPppoeVat()
            :
            base()
        {
        }

        public FlPppoeVat(IEndianBinaryReader b)
            :
            this()
        {
            Unpack(b);
        }
        #endregion

        #region Base methods
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(vat);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            vat = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
        #endregion
    }
}
