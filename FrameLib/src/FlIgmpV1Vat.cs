/*
 * Packs an IGMPv1 version into the upper four bits of one byte and the message type into the lower
 * four. Each property edits only its own half, and Pack and Unpack move the whole byte unchanged.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIgmpV1Vat : IEndianPackable
    {
        /// <summary>
        /// The initial value 0x10 reads back as version 1 and type 0.
        /// </summary>
        private byte vat = (byte)0x10;
        /// <summary>
        /// The version is shifted left four bits before the byte cast, so a value above 15 loses
        /// its high bits, e.g. 0x12 stores 2.
        /// </summary>
        public IgmpVlVersion Version { get { return (IgmpVlVersion)(vat >> 4); } set { vat = (byte)((vat & 0xF) | ((byte)value << 4)); } }
        public IgmpV1Type Type { get { return (IgmpV1Type)(vat & 0xF); } set { vat = (byte)((vat & ~0xF) | ((byte)value & 0xF)); } }

        #region Constructors
        public FlIgmpV1Vat()
            :
            base()
        {
        }

        public FlIgmpV1Vat(IEndianBinaryReader b)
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
