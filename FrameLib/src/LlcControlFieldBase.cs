namespace FrameLib
{
    using System;
    using Utilities;

    [TypeDisplayInfoAbstract("LLC Control Field", typeof(LlcControlFieldIFormat), typeof(LlcControlFieldSFormat), typeof(LlcControlFieldUFormat))]
    public abstract class LlcControlFieldBase : FlLayer
    {
        public LlcControlFieldType Type { get; protected set; }

        public static LlcControlFieldBase StaticUnpack(IEndianBinaryReader b)
        {
            byte checker = b.ReadByte();
            b.BaseStream.Position -= 1;
            int rightTwoBits = checker & 0x3;
            if (rightTwoBits == 0x3)
            {
                return new LlcControlFieldUFormat(b);
            }
            else if (rightTwoBits == 0x1)
            {
                return new LlcControlFieldSFormat(b);
            }
            else
            {
                return new LlcControlFieldIFormat(b);
            }
        }
    }

    public class LlcControlFieldIFormat : LlcControlFieldBase
    {
        public byte SenderSendSequenceNumber
        {
            // N(S) occupies bits 1 to 7 of the low byte, above the I-format 0 marker; for example,
            // data 0x000A gives 5.
            get { return (byte)(((byte)(this.data >> 1)) & 0x7F); }
            set
            {
                // Keeps the marker bit and the whole high byte, so only bits 1 to 7 change.
                data &= 0xFF01;
                data |= (ushort)(((value) & 0x7F) << 1);
            }
        }

        public bool PollBit
        {
            // The poll bit is bit 8, the lowest bit of the high byte.
            get { return (data & 0x100) != 0; }
            set
            {
                data &= 0xFEFF;
                if (value)
                {
                    data |= 0x100;
                }
            }
        }

        public byte SenderReceiveSequenceNumber
        {
            // N(R) is the top seven bits; for example, data 0x0A00 gives 5.
            get { return (byte)(data >> 9); }
            set
            {
                // 0x1ff keeps the low byte and the poll bit while the new seven bits go in above
                // them.
                data &= 0x1ff;
                data |= (ushort)(((value) & 0x7F) << 9);
            }
        }

        /// <summary>
        /// The low byte is the first byte on the wire and the high byte the second, matching Pack
        /// and Unpack.
        /// </summary>
        private ushort data;

        public LlcControlFieldIFormat()
            : this(0)
        {
        }

        public LlcControlFieldIFormat(ushort data)
        {
            this.Type = LlcControlFieldType.IFormat;
            this.data = data;
        }

        public LlcControlFieldIFormat(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            // Low byte first, so N(S) leads and the poll bit starts the second byte (IEEE 802.2).
            b.Write((byte)this.data);
            b.Write((byte)(this.data >> 8));
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Type = LlcControlFieldType.IFormat;
            // Rebuilds the value in the same low-byte-first order that Pack writes, whatever the
            // reader's byte order.
            this.data = (ushort)(b.ReadByte() | (b.ReadByte() << 8));
        }
    }

    public class LlcControlFieldSFormat : LlcControlFieldBase
    {
        public LlcSFormatState SupervisoryState
        {
            get 
            {
                // The supervisory state is bits 2 and 3 of the 16-bit value; for example, data
                // 0x0108 gives 2.
                byte result = (byte)((data >> 2) & 0x3);
                return (LlcSFormatState)result;
            }
            set
            {
                data &= 0xFFF3;
                data |= (ushort)(((byte)value & 0x3) << 2);
            }
        }

        public bool PollBit
        {
            get { return (data & 0x10) != 0; }
            set
            {
                data &= 0xFFEF;
                if (value)
                {
                    data |= 0x10;
                }
            }
        }

        public byte SenderReceiveSequenceNumber
        {
            get { return (byte)(data >> 9); }
            set
            {
                data &= 0x1ff;
                data |= (ushort)(((value) & 0x7F) << 9);
            }
        }

        private ushort data;

        /// <summary>
        /// 0x100 is written high byte first, so the field starts with 01, the S-format marker that
        /// StaticUnpack checks.
        /// </summary>
        public LlcControlFieldSFormat()
            : this(0x100)
        {
        }

        public LlcControlFieldSFormat(ushort data)
        {
            this.Type = LlcControlFieldType.SFormat;
            this.data = data;
        }

        public LlcControlFieldSFormat(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            // Written as one ushort, so the byte order comes from the writer; Unpack reads it back
            // with ReadUInt16 in the matching order.
            b.Write(this.data);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Type = LlcControlFieldType.SFormat;
            this.data = b.ReadUInt16();
        }
    }

    public class LlcControlFieldUFormat : LlcControlFieldBase
    {
        public LlcUFormatControlBits ControlBits
        {
            // The six control bits sit above the two-bit U-format marker; for example, data 0x6F
            // gives 0x1B.
            get { return (LlcUFormatControlBits)(byte)(data >> 2); }
            set
            {
                // Keeps only the 11 marker, so a new value replaces all six upper bits. Bits of
                // value above the sixth are lost in the shift and cast.
                data &= 0x3;
                data |= (byte)((byte)value << 2);
            }
        }

        private byte data;

        /// <summary>
        /// 0x3 is the U-format marker with every control bit clear.
        /// </summary>
        public LlcControlFieldUFormat()
            : this(0x3)
        {
        }

        public LlcControlFieldUFormat(byte data)
        {
            this.Type = LlcControlFieldType.UFormat;
            this.data = data;
        }

        public LlcControlFieldUFormat(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            // One byte, since the U format carries no sequence numbers.
            b.Write(this.data);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Type = LlcControlFieldType.UFormat;
            this.data = b.ReadByte();
        }
    }
}
