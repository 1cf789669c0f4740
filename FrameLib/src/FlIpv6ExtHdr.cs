using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.IO;
using System.Security.Cryptography;

namespace FrameLib
{
    /// <summary>
    /// Base Class for Extension Headers
    /// </summary>
    [TypeDisplayInfoAbstract("IPv6 Extension Header", typeof(FlIpv6ExtHdrDestinationOptions), typeof(FlIpv6ExtHdrFragmentHeader),
    typeof(FlIpv6ExtHdrHopByHop), typeof(FlIpv6ExtHdrRoutingHeader), typeof(FlIpv6ExtHdrAuthentication), typeof(FlIpv6ExtHdrEsp))]
	public abstract class FlIpv6ExtHdr
	{ 
		public abstract void FillDynamicFields ();
		public abstract void Pack (IEndianBinaryWriter b);
		public abstract void Unpack (IEndianBinaryReader b);
		
		/// <summary>
		/// The caller picks the type from the preceding header's next type. Mobility and unknown
		/// types throw rather than skip, so one unsupported header ends the whole parse.
		/// </summary>
		public static FlIpv6ExtHdr GetFlIpv6ExtHdr(IEndianBinaryReader b, FlIpv6ExtHdrType type)
		{
			switch (type) 
			{
                case FlIpv6ExtHdrType.HopByHop:
					return new FlIpv6ExtHdrHopByHop(b);
                case FlIpv6ExtHdrType.RoutingHeader:
					return new FlIpv6ExtHdrRoutingHeader(b);
                case FlIpv6ExtHdrType.FragmentHeader:
					return new FlIpv6ExtHdrFragmentHeader(b);
                case FlIpv6ExtHdrType.SecurityHeader:
					return new FlIpv6ExtHdrEsp(b);
                case FlIpv6ExtHdrType.AuthHeader:
					return new FlIpv6ExtHdrAuthentication(b);
                case FlIpv6ExtHdrType.DestinationOptions:
					return new FlIpv6ExtHdrDestinationOptions(b);
                case FlIpv6ExtHdrType.MobilityHeader:
                    throw new ApplicationException(type + " not implemented");
				default:
                    throw new ApplicationException("Unknown IPv6 extension header type " + type);
			}			
		}
		
		public IpProtocol NextType { get; set; }
		
		/// <summary>
		/// The size comes from a full Pack into a scratch stream, so it reflects the current
		/// contents and costs one serialization per call.
		/// </summary>
		public int Length ()
		{
			MemoryStream s = new MemoryStream();
			EndianBinaryWriter w = new EndianBinaryWriter(s);
			this.Pack(w);
			w.Close();
			return s.ToArray().Length;
		}

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
	}


	/// <summary>
	/// Describes Public functions for Destination Options Extension Headers
	/// </summary>
	public class FlIpv6ExtHdrDestinationOptions : FlIpv6ExtHdr
	{
        public byte HeaderLength { get; set; }

        public List<FlIpv6ExtHdrOption> Options { get; private set; }

		public FlIpv6ExtHdrDestinationOptions ()
			:base()
		{
			Options = new List<FlIpv6ExtHdrOption> ();
            NextType = IpProtocol.Ipv6DestinationOptions;
		}

        public FlIpv6ExtHdrDestinationOptions (IEndianBinaryReader b)
            : this ()
        {
            Unpack (b);
        }

		public override void FillDynamicFields ()
		{
            int length = Length ();
            // Nothing is padded here: Pad1 or PadN options must bring the packed size to a
            // multiple of 8, or this throws. A 24 byte header gives HeaderLength 2.
            if (length % 8 != 0)
                throw new InvalidOperationException ("Header length must be divisible by 8");
			// the length field is the number of bytes in multiples of eight not including the first 8 bytes 
			HeaderLength = (byte) (length / 8 - 1);
		}

		public override void Pack (IEndianBinaryWriter b)
		{
            b.Write ((byte) NextType);
            b.Write (HeaderLength);
            foreach (FlIpv6ExtHdrOption o in Options)
                o.Pack (b);
		}

		public override void Unpack (IEndianBinaryReader b)
		{
            // Cleared first so unpacking into a reused object does not append to options from an
            // earlier read.
            Options.Clear ();
            NextType = (IpProtocol) b.ReadByte ();
            HeaderLength = b.ReadByte ();
			// Bytes left for options: the header is (HeaderLength + 1) * 8 bytes and NextType and
			// HeaderLength are already read, so HeaderLength 1 gives 16 - 2 = 14.
			int optLength = (HeaderLength * 8) + 6;
            // The budget is at least 6, so the loop always reads one option or more and stops only
            // when it reaches exactly 0.
            while (optLength > 0)
            {
                FlIpv6ExtHdrOption o = FlIpv6ExtHdrOption.GetFlIpv6ExtHdrOption (b);
                optLength -= o.GetLength ();
                // An option running past that end throws instead of reading into whatever follows
                // the header.
                if (optLength < 0)
                    throw new FrameLibException ("Option exceeds header length");
                Options.Add (o);
            }
		}
	}

    /// <summary>
	/// Represents the fragment offset field of a fragment header:
	/// the 13 bit offset in the upper bits, two reserved bits and the more fragments flag in the lowest bit.
	/// </summary>
    public class FlIpv6ExtHdrFragmentOffset : IEndianPackable
    {
        private ushort fragmentOffset = 0;
        public bool IsLastFragment
        {
            // A set bit 0 means more fragments follow, so a cleared bit marks the last fragment.
            get { return (fragmentOffset & 1) == 0; }
            set
            {
                // Inverted on store: true writes 0 and false writes 1.
                UInt16 val = (ushort)(value ? 0 : 1);
                fragmentOffset = (ushort)((ushort)(fragmentOffset & ~0x01) | (ushort)(val & 0x01));
            }
        }
        public byte Reserved
        {
            // Reserved occupies bits 1 and 2 only; larger values are masked to two bits.
            get { return (byte)((fragmentOffset >> 1) & 0x3); }
            set { fragmentOffset = (ushort)((ushort)(fragmentOffset & ~0x06) | (ushort)((value << 1) & 0x06)); }
        }
        public ushort Offset
        {
            get { return (ushort)(fragmentOffset >> 3); }
            // The offset sits in the top 13 bits; offset 5 stores 5 << 3 = 0x28, or 0x29 with more
            // fragments. Values above 0x1FFF lose their top bits.
            set { fragmentOffset = (ushort)((ushort)(fragmentOffset & ~0xFFF8) | (ushort)((value << 3))); }
        }

        public FlIpv6ExtHdrFragmentOffset()
        {
            
        }

        public FlIpv6ExtHdrFragmentOffset(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

		public void Pack (IEndianBinaryWriter b)
		{
            b.Write(fragmentOffset);
		}

        public void Unpack (IEndianBinaryReader b)
        {
            fragmentOffset = b.ReadUInt16();
        }
    }

    /// <summary>
    /// Describes Fragment Extension Headers
    /// </summary>
    public class FlIpv6ExtHdrFragmentHeader : FlIpv6ExtHdr
    {
        public byte Reserved { get; set; }

        /// <summary>
        /// Represents the fragment offset and control bits in a packet
        /// </summary>
        public FlIpv6ExtHdrFragmentOffset Offset { get; set; }

        public uint Id { get; set; }

        public FlIpv6ExtHdrFragmentHeader()
        {
            Offset = new FlIpv6ExtHdrFragmentOffset();
            this.NextType = IpProtocol.Ipv6RoutingHeader;
        }

        public FlIpv6ExtHdrFragmentHeader(IEndianBinaryReader b)
            : this ()
    	{
    		Unpack(b);
    	}

        public override void FillDynamicFields ()
		{
			// this header is of a standard length				
		}

		public override void Pack (IEndianBinaryWriter b)
		{
			// 1 + 1 + 2 + 4 = 8 bytes, a fixed size, which is why there is no length field to
			// fill.
			b.Write((byte) NextType);
			b.Write(Reserved);
			Offset.Pack(b);
			b.Write (Id);
		}

		public override void Unpack (IEndianBinaryReader b)
		{
			NextType = (IpProtocol) b.ReadByte ();
			Reserved = b.ReadByte();
			Offset.Unpack(b);
			Id = b.ReadUInt32();
		}
	}

    /// <summary>
    /// Represents an Ipv6 Hop By Hop header extension
    /// </summary>
    public class FlIpv6ExtHdrHopByHop : FlIpv6ExtHdr
    {
        public byte HeaderLength { get; set; }

        public List<FlIpv6ExtHdrOption> Options { get; private set; }

        public FlIpv6ExtHdrHopByHop()
            : base()
        {
            Options = new List<FlIpv6ExtHdrOption>();
            NextType = IpProtocol.Ipv6HopByHop;
        }

        public FlIpv6ExtHdrHopByHop(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)NextType);
            b.Write(HeaderLength);
            foreach (FlIpv6ExtHdrOption o in Options)
                o.Pack(b);
        }

        public override void FillDynamicFields()
        {
            int length = Length();
            // Same rule as destination options: the packed size must already be a multiple of 8.
            if (length % 8 != 0)
                throw new InvalidOperationException("Header length must be divisible by 8");
            // the length field is the number of bytes in multiples of eight not including the first 8 bytes 
            HeaderLength = (byte)(length / 8 - 1);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            Options.Clear();
            NextType = (IpProtocol)b.ReadByte();
            HeaderLength = b.ReadByte();
            // Same option budget as the destination options header: HeaderLength * 8 + 6 bytes
            // after the first two.
            int optLength = (HeaderLength*8) + 6;
            while (optLength > 0)
            {
                FlIpv6ExtHdrOption o = FlIpv6ExtHdrOption.GetFlIpv6ExtHdrOption(b);
                optLength -= o.GetLength();
                if (optLength < 0)
                    throw new FrameLibException("Option exceeds header length");
                Options.Add(o);
            }
        }
    }

    /// <summary>
    /// Base Class for Ipv6 Extension Header Options!
    /// http://www.networksorcery.com/enp/protocol/ipv6xo.htm
    /// </summary>
    [TypeDisplayInfoAbstract("IPv6 Extension Header Option", typeof(FlIpv6ExtHdrOptionJumboPayload), typeof(FlIpv6ExtHdrOptionPad1),
    typeof(FlIpv6ExtHdrOptionPadN), typeof(FlIpv6ExtHdrOptionQuickStart), typeof(FlIpv6ExtHdrOptionRouterAlert),
    typeof(FlIpv6ExtHdrOptionTunnelEncapLim))]
    public abstract class FlIpv6ExtHdrOption : IEndianPackable
    {
        /// <summary>
        /// Peeks the type and rewinds, because each option's Unpack reads its own type byte through
        /// the base class.
        /// </summary>
        public static FlIpv6ExtHdrOption GetFlIpv6ExtHdrOption(IEndianBinaryReader b)
		{
			FlIpv6ExtHdrOptionType type = (FlIpv6ExtHdrOptionType) b.ReadByte ();
			b.BaseStream.Position -= 1;
			switch (type) 
			{
                case FlIpv6ExtHdrOptionType.Pad1:
                    return new FlIpv6ExtHdrOptionPad1(b);
                case FlIpv6ExtHdrOptionType.PadN:
                    return new FlIpv6ExtHdrOptionPadN (b);
                case FlIpv6ExtHdrOptionType.JumboPayload:
                    return new FlIpv6ExtHdrOptionJumboPayload (b);
                case FlIpv6ExtHdrOptionType.TunnelEncapsulationLimit:
                    return new FlIpv6ExtHdrOptionTunnelEncapLim (b);
                case FlIpv6ExtHdrOptionType.RouterAlert:
                    return new FlIpv6ExtHdrOptionRouterAlert (b);
                case FlIpv6ExtHdrOptionType.QuickStart:
                    return new FlIpv6ExtHdrOptionQuickStart (b);
                case FlIpv6ExtHdrOptionType.HomeAddress:
                    throw new ApplicationException (type + " not implemented");
				default:
                    throw new ApplicationException ("Unknown IPv6 extension header type " + type);
			}			
		}

		public FlIpv6ExtHdrOptionType Type { get; set; }
		
		public virtual void Pack (IEndianBinaryWriter b)
        {
            b.Write ( (byte) Type);
		}
		
		public virtual void Unpack (IEndianBinaryReader b)
		{
			Type = (FlIpv6ExtHdrOptionType) b.ReadByte ();
		}

        /// <summary>
        /// This packed size is what the header Unpack loops subtract from their option budget.
        /// </summary>
        public int GetLength()
        {
            return FlLengthHelp.Length(this);
        }
		
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
	}

    public class FlIpv6ExtHdrOptionJumboPayload : FlIpv6ExtHdrOption
    {
        public byte OptionLength { get; set; }

        public UInt32 JumboLength { get; set; }

        public FlIpv6ExtHdrOptionJumboPayload()
            : this (0)
        { }

        public FlIpv6ExtHdrOptionJumboPayload(UInt32 jumboLength)
            : base ()
        {
            OptionLength = 4;
            Type = FlIpv6ExtHdrOptionType.JumboPayload;
            JumboLength = jumboLength;
        }

        public FlIpv6ExtHdrOptionJumboPayload(IEndianBinaryReader b)
            :this()
        {
            Unpack (b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(OptionLength);
            b.Write(JumboLength);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            // OptionLength counts bytes after the type and length bytes: 4 for the 32-bit
            // JumboLength.
            if (OptionLength != 4)
                throw new FrameLibException("Invalid option length " + OptionLength);
            JumboLength = b.ReadUInt32();
        }
    }

    /// <summary>
    /// Pad1 is only its type byte: it has no length byte and packs to one byte.
    /// </summary>
    public class FlIpv6ExtHdrOptionPad1 : FlIpv6ExtHdrOption
    {
        public FlIpv6ExtHdrOptionPad1()
            :base()
        {
            Type = FlIpv6ExtHdrOptionType.Pad1;
        }

        public FlIpv6ExtHdrOptionPad1(IEndianBinaryReader b)
            :this()
        {
            Unpack(b);
        }
	}
	
    public class FlIpv6ExtHdrOptionPadN : FlIpv6ExtHdrOption
    {
        public byte OptionLength { get; private set; }

        public List<byte> Padding { get; private set; }

        public FlIpv6ExtHdrOptionPadN()
            : this (new byte[0])
        { }

        public FlIpv6ExtHdrOptionPadN(byte[] padding)
            :base ()
        {
            Type = FlIpv6ExtHdrOptionType.PadN;
            // OptionLength comes from the padding array and both setters are private, so the two
            // stay in step; an empty pad packs to 2 bytes.
            OptionLength = (byte) padding.Length;
            Padding = new List<byte> (padding);
	  	}

        public FlIpv6ExtHdrOptionPadN(IEndianBinaryReader b)
            :this ()
        {
    		Unpack (b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(OptionLength);
            b.Write(Padding.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            Padding.Clear();
            Padding.AddRange(b.ReadBytes((int) OptionLength));
        }
    }  

    public class FlIpv6ExtHdrOptionTunnelEncapLim : FlIpv6ExtHdrOption
    {
        public FlIpv6ExtHdrOptionTunnelEncapLim()
            : this(0)
        {
            this.Type = FlIpv6ExtHdrOptionType.TunnelEncapsulationLimit;
        }

        public byte optLength = 0x01;
        /// <summary>
	    /// Limit how many more encapsulations can be made for the packet being processed
	    /// </summary>
        public byte tunnelEncapsulationLimit;

        /// <summary>
        /// Creates a new FlIpv6TunnelEncapLim option. Automatically sets the option type
        /// </summary>
        /// <param name="tunnelEncapsulationLimit"></param>
        public FlIpv6ExtHdrOptionTunnelEncapLim(byte tunnelEncapsulationLimit)
        {
            this.Type = FlIpv6ExtHdrOptionType.TunnelEncapsulationLimit;
            this.tunnelEncapsulationLimit = tunnelEncapsulationLimit;
        }

        public FlIpv6ExtHdrOptionTunnelEncapLim(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

	    public override void Pack(IEndianBinaryWriter b)
	    {
            base.Pack(b);
            b.Write(optLength);
            b.Write(tunnelEncapsulationLimit);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            optLength = b.ReadByte();
            // Length 1 covers the single limit byte.
            if (optLength != 1)
                throw new FrameLibException("Invalid option length " + optLength);
            tunnelEncapsulationLimit = b.ReadByte();
        }
    }

    /// <summary>
    /// Represents the function and rate request fields of a Quick-Start option
    /// </summary>
    public class FlQuickStartFaR : IEndianPackable
    {
        private byte far;

        /// <summary>
        /// Represents the function contained in the packet. 
        /// </summary>
        public FlQuickStartFunction Function
        {
            // Function is the high nibble and Rate the low nibble: far 0x35 gives function 3 and
            // rate 5.
            get { return (FlQuickStartFunction) (byte)(far >> 4); }
            set { far = (byte)((far & 0x0F) | (((byte)value) << 4)); }
        }

        /// <summary>
        /// Represents the Rate Request Field
        /// </summary>
        public byte Rate
        {
            get { return (byte)(far & 0x0F); }
            set { far = (byte)((far & 0xF0) | (value & 0x0F)); }
        }

        public FlQuickStartFaR()
        { }

        public FlQuickStartFaR(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(far);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            far = b.ReadByte();
        }
    }

    public class FlQuickStartQsNonce : IEndianPackable
    {
        private UInt32 qsNounce;

        /// <summary>
        /// The nonce is the upper 30 bits and Reserved the lower 2: QsNonce 1 stores 4, and values
        /// above 0x3FFFFFFF lose their top bits.
        /// </summary>
        public uint QsNonce
        {
            get { return qsNounce >> 2; }
            set { qsNounce = (qsNounce & 0x03) | (value << 2); }
        }

        public byte Reserved
        {
            get { return (byte) (qsNounce & 0x03); }
            set { qsNounce = qsNounce & ~0x03u | value & 0x03u; }
        }

        public FlQuickStartQsNonce()
        { }

        public FlQuickStartQsNonce(IEndianBinaryReader b)
            :this ()
        {
            Unpack(b);
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write(qsNounce);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            qsNounce = b.ReadUInt32();
        }
    }

    public class FlIpv6ExtHdrOptionQuickStart : FlIpv6ExtHdrOption
    {
        /// <summary>
        /// Must be 6
        /// </summary>
        public byte OptionLength { get; set; }

        public FlQuickStartFaR Far { get; set; }

        public byte QsTtl { get; set; }

        public FlQuickStartQsNonce QsNonce { get; set; }

        public FlIpv6ExtHdrOptionQuickStart()
        {
            OptionLength = 6;
            Far = new FlQuickStartFaR();
            QsNonce = new FlQuickStartQsNonce();
            Type = FlIpv6ExtHdrOptionType.QuickStart;
        }

        public FlIpv6ExtHdrOptionQuickStart(IEndianBinaryReader b)
            :this ()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(OptionLength);
            Far.Pack(b);
            b.Write(QsTtl);
            QsNonce.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            // 6 = 1 function/rate byte + 1 TTL byte + 4 nonce bytes.
            if (OptionLength != 6)
                throw new FrameLibException("Invalid option length " + OptionLength);
            Far.Unpack(b);
            QsTtl = b.ReadByte();
            QsNonce.Unpack(b);
        }
    }

    public class FlIpv6ExtHdrOptionRouterAlert : FlIpv6ExtHdrOption
    {
        /// <summary>
        /// default(RouterAlert) is the enum's zero value.
        /// </summary>
        public FlIpv6ExtHdrOptionRouterAlert()
            : this (default(RouterAlert))
        { }

        public byte optLength = 2;
        public RouterAlert routerAlert;

        /// <summary>
        /// If you are creating a Router alert Option make sure you use this constructor
        /// to automatically set the option value correctly.
        /// </summary>
        public FlIpv6ExtHdrOptionRouterAlert(RouterAlert routerAlert)
        {
            this.Type = FlIpv6ExtHdrOptionType.RouterAlert;
            this.routerAlert = routerAlert;
        }

        public FlIpv6ExtHdrOptionRouterAlert(IEndianBinaryReader b)
            : this ()
        {
            this.Unpack (b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(optLength);
            b.Write((ushort) routerAlert);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            optLength = b.ReadByte();
            // Length 2 covers the 16-bit router alert value.
            if (optLength != 2)
                throw new FrameLibException("Invalid option length " + optLength);
            routerAlert = (RouterAlert) b.ReadUInt16();
        }
    }
    
    public class FlIpv6ExtHdrRoutingHeaderData
    {
        /// <summary>
        /// optLength is the header bytes left after NextType and HeaderLength, including the
        /// routing type and segments left bytes.
        /// </summary>
        public static FlIpv6ExtHdrRoutingHeaderData GetFlIpv6ExtHdrOptionRouterHeaderData (IEndianBinaryReader b, byte optLength)
	    {
            // Saves and restores the position because the chosen subclass reads the routing type
            // again in its base Unpack.
            long pos = b.BaseStream.Position;
            FlIpv6ExtHdrRoutingType type = (FlIpv6ExtHdrRoutingType) b.ReadByte ();
            b.BaseStream.Position = pos;
            switch (type)
            {
                case FlIpv6ExtHdrRoutingType.Type0:
                    return new FlIpv6ExtHdrRoutingHeaderType0(b, optLength);
		        default:
                    throw new FrameLibException("Unknown routing header type " + type);
            }
        }

		public FlIpv6ExtHdrRoutingType Type { get; set; }

		public byte SegmentsLeft { get; set; }
		
		public virtual void Pack (IEndianBinaryWriter b)
		{
			b.Write ((byte) Type);
			b.Write (SegmentsLeft);
		}
		
		public virtual void Unpack (IEndianBinaryReader b, byte optLength)
		{
            this.Type = (FlIpv6ExtHdrRoutingType) b.ReadByte ();
			SegmentsLeft = b.ReadByte ();
		}
	}
	
	public class FlIpv6ExtHdrRoutingHeaderType0 : FlIpv6ExtHdrRoutingHeaderData
	{
		public List<Ipv6Address> Addresses { get; private set; }

        public uint Reserved { get; set; }

		public FlIpv6ExtHdrRoutingHeaderType0 ()
			:base ()
		{
            this.Type = FlIpv6ExtHdrRoutingType.Type0;
            Addresses = new List<Ipv6Address>();
        }

        public FlIpv6ExtHdrRoutingHeaderType0(IEndianBinaryReader b, byte optLength)
            :this ()
        {
            Unpack (b, optLength);
        }
        
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(Reserved);
            foreach (Ipv6Address a in Addresses)
                a.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b, byte optLength)
        {
            Addresses.Clear();
           	base.Unpack (b, optLength);
			Reserved = b.ReadUInt32();
            	
			// each address is 128 bits, or 16 bytes
			long length = optLength - 6;
			// optLength also counts type, segments left and the 4 byte reserved field, hence the 6
			// taken off: HeaderLength 4 gives 38 - 6 = 32 bytes, two addresses.
			if ( length % 16 != 0)
				throw new FrameLibException("Cannot unpack IPv6 addresses");	
			for (int i = 0; i < length; i += 16)
			{
				Addresses.Add(new Ipv6Address(b));
			}
        }
	}

    public class FlIpv6ExtHdrRoutingHeader : FlIpv6ExtHdr
    {
        /// <summary>
        /// Lenght of the header payload (exclusing first 8 bytes) in 8byte blocks
        /// </summary>
        public byte HeaderLength { get; set; }

        public FlIpv6ExtHdrRoutingHeaderData Data { get; set; }

        public FlIpv6ExtHdrRoutingHeader()
        {
            Data = new FlIpv6ExtHdrRoutingHeaderData();
            this.NextType = IpProtocol.Ipv6RoutingHeader;
        }

        public FlIpv6ExtHdrRoutingHeader(IEndianBinaryReader b)
        {
            Unpack(b);
        }

        public override void FillDynamicFields()
        {
            int length = Length();
            if (length % 8 != 0)
                throw new InvalidOperationException("Header length must be divisible by 8");
            // the length field is the number of bytes in multiples of eight not including the first 8 bytes 
            HeaderLength = (byte)(length / 8 - 1);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)NextType);
            b.Write(HeaderLength);
            Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            NextType = (IpProtocol)b.ReadByte();
            HeaderLength = b.ReadByte();
            // HeaderLength * 8 + 6 is the count of bytes still to read in this header.
            Data = FlIpv6ExtHdrRoutingHeaderData.GetFlIpv6ExtHdrOptionRouterHeaderData(b, (byte) ((HeaderLength * 8) + 6));
        }
    }
}
