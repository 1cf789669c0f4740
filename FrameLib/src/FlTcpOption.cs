/*
 * Models TCP options with a base class that packs and unpacks the one-byte kind. Subclasses cover
 * end-of-list, no-operation and maximum segment size, and a catch-all holds any other kind.
 * UnpackOption peeks at the kind byte and rewinds, so each known subclass reads its whole option,
 * kind included, through its reader constructor. The reader's stream must be seekable for that
 * rewind.
 */
namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;

    [TypeDisplayInfoAbstract("TCP Option", typeof(FlTcpOptionUnknown), typeof(FlTcpOptionEndOfOptionList), typeof(FlTcpOptionMaximumSegmentSize), typeof(FlTcpOptionMaximumSegmentSize))]
    public abstract class FlTcpOptionBase : IEndianPackable
    {
        public static FlTcpOptionBase UnpackOption(IEndianBinaryReader b, int maxLength)
        {
            TcpOptionType optKind = (TcpOptionType)b.ReadByte();
            // Rewinding by one leaves the kind byte for the chosen subclass's Unpack, which starts
            // by reading it again through base.Unpack.
            b.BaseStream.Position -= 1;
            switch (optKind)
            {
                case TcpOptionType.NoOperation:
                    return new FlTcpOptionNoOperation(b);
                case TcpOptionType.EndOfOptionList:
                    return new FlTcpOptionEndOfOptionList(b);
                case TcpOptionType.MaximumSegmentSize:
                    return new FlTcpOptionMaximumSegmentSize(b);
                default:
                    // An unknown kind's length byte is not parsed. The kind byte is skipped and
                    // all remaining maxLength - 1 bytes of the option area become its data, for
                    // example 7 bytes when maxLength is 8, so nothing after it is parsed as an
                    // option.
                    b.ReadByte();
                    return new FlTcpOptionUnknown(optKind,b.ReadBytes(maxLength-1));
             }
        }

        public TcpOptionType Type { get; set; }

        public FlTcpOptionBase()
        {
        }

        public FlTcpOptionBase(TcpOptionType type)
        {
            this.Type = type;
        }

        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Type);
        }

        public virtual void Unpack(IEndianBinaryReader b)
        {
            Type = (TcpOptionType)b.ReadByte();
        }

        /// <summary>
        /// The TCP layer subtracts this from its remaining option budget after each option it
        /// reads.
        /// </summary>
        public int GetLength()
        {
            return FlLengthHelp.Length(this);
        }
    }


    public class FlTcpOptionUnknown : FlTcpOptionBase
    {
        public List<byte> Data { get; private set; }

        public FlTcpOptionUnknown(TcpOptionType type, byte[] data)
            : base(type)
        {
            this.Data = new List<byte>(data);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // Writes the kind and then the raw bytes as captured, so the option packs back to the
            // bytes it was read from.
            b.Write(Data.ToArray());
        }
    }

    public class FlTcpOptionEndOfOptionList : FlTcpOptionBase
    {
        public FlTcpOptionEndOfOptionList()
            : base(TcpOptionType.EndOfOptionList)
        {
        }

        /// <summary>
        /// Reads only the kind byte, which is all this option occupies.
        /// </summary>
        public FlTcpOptionEndOfOptionList(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }
    }

    public class FlTcpOptionMaximumSegmentSize : FlTcpOptionBase
    {
        public byte Length{ get; set; }

        public ushort MaxSegmentSize { get; set; }

        public FlTcpOptionMaximumSegmentSize(ushort maxSegmentSize)
            : base(TcpOptionType.MaximumSegmentSize)
        {
            // 4 bytes: the kind, this length byte and the 16-bit segment size.
            this.Length = 4;
            MaxSegmentSize = maxSegmentSize;
        }

        public FlTcpOptionMaximumSegmentSize(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The length byte is stored but does not size the read; the segment size is always
            // read as 16 bits.
            Length = b.ReadByte();
            MaxSegmentSize = b.ReadUInt16();
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(Length);
            b.Write(MaxSegmentSize);
        }
    }

    public class FlTcpOptionNoOperation : FlTcpOptionBase
    {
        public FlTcpOptionNoOperation()
            : base(TcpOptionType.NoOperation)
        {
        }

        public FlTcpOptionNoOperation(IEndianBinaryReader b)
        {
            this.Unpack(b);
        }
    }
}
