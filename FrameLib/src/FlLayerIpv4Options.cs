/*
 * Reads and writes the options part of an IPv4 header. FlLayerIpv4.Unpack calls UnpackOpt in a
 * loop and subtracts each option's GetLength from the option bytes still left. UnpackOpt reads the
 * type byte, steps the stream back by one byte, and picks an option class by option number. That
 * class then reads the type byte again itself. Packing works the other way: each option writes its
 * own bytes in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Base class for IP optins
    /// </summary>
    [TypeDisplayInfoAbstract ("IPv4 Option", typeof (FlLayerIpv4OptionEol), typeof (FlLayerIpv4OptionNop),
        typeof (FlLayerIpv4OptionRouterAlert), typeof (FlLayerIpv4OptionsNone), typeof (FlLayerIpv4OptionsUnknown))]
    public abstract class FlLayerIpv4OptionsBase : IEndianWritable
    {
        public abstract void Pack(IEndianBinaryWriter b);

        /// <summary>
        /// maxLength is the number of option bytes still unread, e.g. header length 6 gives 6*4-20
        /// = 4. Only the unknown case uses it; known options read their own fixed fields.
        /// </summary>
        public static FlLayerIpv4OptionsBase UnpackOpt(IEndianBinaryReader b, int maxLength)
        {
            FlIpv4OptionType optType = new FlIpv4OptionType ();
            optType.Unpack (b);
            // Reset base stream
            (b.BaseStream).Position = (b.BaseStream).Position - 1;
            Ipv4OptionNumber numType = optType.Option;
            switch(numType)
            {
                case Ipv4OptionNumber.NoOperation:
                    return new FlLayerIpv4OptionNop (b);
                case Ipv4OptionNumber.EndOfList:
                    return new FlLayerIpv4OptionEol (b);
                case Ipv4OptionNumber.RouterAlert:
                    return new FlLayerIpv4OptionRouterAlert (b);
                default:
                    // An unrecognised number takes every remaining option byte, so any options
                    // after it end up inside its Value instead of being parsed.
                    return new FlLayerIpv4OptionsUnknown (b.ReadBytes (maxLength));
            }
        }

        /// <summary>
        /// Returns the lenght of this header in bytes
        /// </summary>
        /// <returns></returns>
        public int GetLength()
        {
            // Delegates to FlLengthHelp. FlLayerIpv4.Unpack uses the result to count down the
            // option bytes, and FixOptionsAndHeader uses it to work out the padding.
            return FlLengthHelp.Length (this);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject (this, true);
        }
     }

    /// <summary>
    /// Represents a end of list option in IPv4
    /// </summary>
    public class FlLayerIpv4OptionEol : FlLayerIpv4OptionsBase
    {
        public FlIpv4OptionType Type { get; set; }

        public FlLayerIpv4OptionEol()
            : base()
        {
            // FixOptionsAndHeader appends this as padding when the header byte count modulo 4 is
            // 3.
            Type = new FlIpv4OptionType(true, Ipv4OptionClass.Control, Ipv4OptionNumber.EndOfList);
        }

        public FlLayerIpv4OptionEol(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            Type.Pack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Type.Unpack(b);
        }
    }

    /// <summary>
    /// Writes nothing when packed.
    /// </summary>
    public class FlLayerIpv4OptionsNone : FlLayerIpv4OptionsBase
    {
        public override void Pack(IEndianBinaryWriter b)
        {
        }
    }

    /// <summary>
    /// Represents a no operation option in IPv4
    /// </summary>
    public class FlLayerIpv4OptionNop : FlLayerIpv4OptionsBase
    {
        public FlIpv4OptionType Type { get; set; }

        public FlLayerIpv4OptionNop()
            : base()
        {
            // option number =1
            // option class = 0
            Type = new FlIpv4OptionType(true, Ipv4OptionClass.Control, Ipv4OptionNumber.NoOperation);
        }

        public FlLayerIpv4OptionNop(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            Type.Pack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Type.Unpack(b);
        }
    }

    /// <summary>
    /// Represents a router alert option in IPv4
    /// </summary>
    public class FlLayerIpv4OptionRouterAlert : FlLayerIpv4OptionsBase
    {
        public FlIpv4OptionType Type { get; set; }

        /// <summary>
        /// Covers the whole option: 1 type byte, 1 length byte and 2 value bytes give 4.
        /// </summary>
        public byte Length { get; set; }

        /// <summary>
        /// Castable to FlRouterAlert
        /// </summary>
        public FlRouterAlert RouterAlert { get; set; }

        /// <summary>
        /// default(FlRouterAlert) is the zero value of the type.
        /// </summary>
        public FlLayerIpv4OptionRouterAlert()
            : this (default(FlRouterAlert)) { }

        /// <summary>
        /// Defaults to 
        /// 1. Option Copy = true
        /// 2. Option Class = 0
        /// 3. Option Number = 0x14
        /// 4. Length = 4
        /// </summary>
        /// <param name="ra"></param>
        public FlLayerIpv4OptionRouterAlert (FlRouterAlert ra)
            : base()
        {
            Type = new FlIpv4OptionType(true, Ipv4OptionClass.Control, Ipv4OptionNumber.RouterAlert);
            Length = 4;
            RouterAlert = ra;
        }

        /// <summary>
        /// this() sets the defaults first, and Unpack then overwrites every field with the bytes
        /// read.
        /// </summary>
        public FlLayerIpv4OptionRouterAlert (IEndianBinaryReader b)
            : this ()
        {
            Unpack (b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            Type.Pack(b);
            b.Write(Length);
            // The alert value goes out as a 16-bit number through the endian writer.
            b.Write((ushort)RouterAlert);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Type.Unpack(b);
            Length = b.ReadByte();
            // Length is stored as read and is not checked against 4, so the value field is always
            // read as 2 bytes.
            RouterAlert = (FlRouterAlert) b.ReadUInt16();
        }
    }

    /// <summary>
    /// Represents an option that is valid in the IPv4 specification, but does not have a header
    /// defined yet in this code base.
    /// </summary>
    public class FlLayerIpv4OptionsUnknown : FlLayerIpv4OptionsBase
    {
        public List<byte> Value { get; set; }

        public FlLayerIpv4OptionsUnknown()
            : this (new byte[0]) { }

        /// <summary>
        /// Copies the given bytes into a new list, so the caller's array is not kept.
        /// </summary>
        public FlLayerIpv4OptionsUnknown(byte[] value)
        {
            Value = new List<byte>();
            Value.AddRange(value);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            // Writes Value as it is, with no type or length prefix. When unpacked, Value already
            // starts with the type byte.
            b.Write(Value.ToArray());
        }
    }

}
