using System;

namespace Utilities
{
	#region Byte Arrays
	
	public delegate void ByteSender(byte[] b);

	public delegate void SingleByteSender(byte b);

	public delegate void UshortSender(ushort u);

	public delegate void StringSender(string s);

	#endregion

	public delegate void SimpleEventHandler<T>(object sender, SimpleEventArgs<T> e);

	public delegate void SimpleCancelEventHandler<T>(object sender, SimpleCancelEventArgs<T> e);

	public delegate void ElementPropertyChangedEventHandler<T>(object sender, ElementPropertyChangedEventArgs<T> e);

	public delegate void ObjectGraphWatcherCollectionChangedEventHandler(object sender, ObjectGraphWatcherCollectionChangedEventArgs e);

	public delegate void ObjectGraphWatcherPropertyChangedEventHandler(object sender, ObjectGraphWatcherPropertyChangedEventArgs e);

	public enum BeltaraSerializerDefaultBehavior
	{
		Always,
		DefaultByType,
		DefaultByParentType,
	}

	/// <summary>
	/// Control bus modes for Selvorio device
	/// </summary>
	public enum SelvorioControlBus
	{
		/// <summary>
		/// Use the UART interface of the Selvorio device
		/// </summary>
		Uart,
		/// <summary>
		/// Use the SPI interface of the Selvorio device
		/// </summary>
		Spi,
	}

	/// <summary>
	/// Modes of the Selvorio device
	/// </summary>
	public enum SelvorioControlMode
	{
		/// <summary>
		/// Access Control Mode
		/// </summary>
		ACM,
		/// <summary>
		/// Direct access to TK37XX programming interface
		/// </summary>
		Transparent,
		/// <summary>
		/// Internal use only - for upgrading firmware
		/// </summary>
		UpgradeMode,
		SDK,
	}

	/// <summary>
	/// SPI roles
	/// </summary>
	public enum SpiMode
	{
		Master,
		Slave,
	}

	/// <summary>
	/// throughput statistics
	/// </summary>
	public interface IStats
	{
		/// <summary>
		/// total count of bytes received
		/// </summary>
		ulong BytesReceived { get; set; }
		
		/// <summary>
		/// total count of bytes transmitted
		/// </summary>
		ulong BytesSent { get; set; }
	}

	/// <summary>
	/// Products that the Selvorio can support for telnet (SCPI) control
	/// </summary>
	public enum SelvorioProductId:ushort
	{
		/// <summary>
		/// ALX83X
		/// </summary>
		ALX83X = 0x830,
		/// <summary>
		/// ALX85X
		/// </summary>
		ALX85X = 0x850,
		/// <summary>
		/// ALX42X
		/// </summary>
		ALX42X = 0x420,
		/// <summary>
		/// ALX41X
		/// </summary>
		ALX41X = 0x410,
		/// <summary>
		/// ALX-C12B
		/// </summary>
		ALXC12B = 0xc12,
		/// <summary>
		/// ALX-C32
		/// </summary>
		ALXC2X = 0xc20,
		/// <summary>
		/// Used to mark things as supported by all Selvorio devices
		/// </summary>
		All = 0xffff,
	}

	/// <summary>
	/// PON Network operations
	/// </summary>
	public enum NetworkOperation
	{
		/// <summary>
		/// No Operation
		/// </summary>
		None = 0,

		/// <summary>
		/// Disable OLT - OLT TX will go into off state (if permitted by the product)
		/// </summary>
		DisableOlt = (1 << 0),
		/// <summary>
		/// Enable OLT - OLT TX will go into operational state
		/// </summary>
		EnableOlt = (1 << 1),
		/// <summary>
		/// Tell OLT to find all attached triples and register them
		/// </summary>
		RegisterLinks = (1 << 2),
		/// <summary>
		/// Tell OLT to start ranging all the triples for traffic
		/// </summary>
		EnableAllLinkSlas = (1 << 3),

		/// <summary>
		/// Combines enable, register and SLA steps as bit flags; DisableOlt is not included.
		/// </summary>
		NetworkEnable = (EnableOlt | RegisterLinks | EnableAllLinkSlas)
	}

	/// <summary>
	/// Product identifiers for use with Tuna tests
	/// </summary>
	[Flags]
	public enum ChipTypes
	{
		/// <summary>
		/// No options
		/// </summary>
		None = 0,

		/// <summary>
		/// 3701X Asic
		/// </summary>
		ASIC_3701X = (1 << 0),

		/// <summary>
		/// 3701Y Asic
		/// </summary>
		ASIC_3701Y = (1 << 1),

		/// <summary>
		/// 3711X Asic
		/// </summary>
		ASIC_3711X = (1 << 2),

		/// <summary>
		/// 3711Y Asic
		/// </summary>
		ASIC_3711Y = (1 << 3),

		/// <summary>
		/// 3721 Asic
		/// </summary>
		ASIC_3721 = (1 << 4),

		/// <summary>
		/// 3711 Flavor
		/// </summary>
		ASIC_3711 = (1 << 5),

		/// <summary>
		/// 3701 Flavor
		/// </summary>
		ASIC_3701 = (1 << 6),

		/// <summary>
		/// 3711Z
		/// </summary>
		ASIC_3711Z = (1 << 7),

		/// <summary>
		/// 3713
		/// </summary>
		ASIC_3713 = (1 << 8),

		/// <summary>
		/// GSTM with 8 RTP Cores. (x, y, z)
		/// </summary>
		ASIC_3714 = (1 << 9),

		/// <summary>
		/// NMR Lite ASIC 
		/// </summary>
		ASIC_3723 = (1 << 10),

		/// <summary>
		/// The actual hardware device NMR Lite rev B2 
		/// </summary>
		FPGA_3723 = (1 << 11),

		/// <summary>
		/// ONU ASIC 4D13
		/// </summary>
		ASIC_4D13 = (1 << 12),

		/// <summary>
		/// ONU ASIC 4D14
		/// </summary>
		ASIC_4D14 = (1 << 13),

		/// <summary>
		/// ONU ASIC 4D15
		/// </summary>
		ASIC_4D15 = (1 << 14),

		/// <summary>
		/// 1G ONU ASIC 4315
		/// </summary>
		ASIC_4315 = (1 << 15),

		/// <summary>
		/// ASIC 3715
		/// </summary>
		ASIC_3715 = (1 << 17),

		/// <summary>
		/// ASIC 21C2
		/// </summary>
		ASIC_21C2 = (1 << 16),

		/// <summary>
		/// ASIC 6D15
		/// </summary>
		ASIC_6D15 = (1 << 18),

		/// <summary>
		/// ONU 4701
		/// </summary>
		ONU_4701 = (1 << 19),

		/// <summary>
		/// OLT 4730
		/// </summary>
		OLT_4730 = (1 << 20),

		/// <summary>
		/// IPN 3401
		/// </summary>
		IPN_3401 = (1 << 21),

		/// <summary>
		/// ONU 4214
		/// </summary>
		ONU_4214 = (1 << 22),

		/// <summary>
		/// ONU 4215
		/// </summary>
		ONU_4215 = (1 << 23),

		/// <summary>
		/// ONU 2000
		/// </summary>
		ONU_2000 = (1 << 24),

		/// <summary>
		/// Unknown Type of ONU
		/// </summary>
		UnknownOnuType = (1 << 25),

		/// <summary>
		/// 3820
		/// </summary>
		ONU_3820 = (1 << 26),

		/// <summary>
		/// Any 3711 flavor
		/// </summary>
		ASIC_Any3711 = ASIC_3711 | ASIC_3711X | ASIC_3711Y | ASIC_3711Z,

		/// <summary>
		/// Any 3701 flavor
		/// </summary>
		ASIC_Any3701 = ASIC_3701 | ASIC_3701X | ASIC_3701Y,

		/// <summary>
		/// Any 3701 or 3711 (or derivative)
		/// </summary>
		ASIC_Any3701Or11 = ASIC_Any3701 | ASIC_Any3711,

		/// <summary>
		/// The extra members repeat bits already in ASIC_Any3701, so this value is equal to
		/// ASIC_Any3701.
		/// </summary>
		Any_3701 = ASIC_Any3701 | ASIC_3701 | ASIC_3701X | ASIC_3701Y,
		/// <summary>
		/// This value is equal to ASIC_Any3711, since the listed members are already part of it.
		/// </summary>
		Any_3711 = ASIC_Any3711 | ASIC_3711 | ASIC_3711X | ASIC_3711Z | ASIC_3711Y,
		Any_3713 = ASIC_3713,
		Any_3714 = ASIC_3714,
		Any_4315 = ASIC_4315,
		Any_4D13 = ASIC_4D13,
		Any_4D14 = ASIC_4D14,
		Any_4D15 = ASIC_4D15,
		Any_3715 = ASIC_3715,
		Any_6D15 = ASIC_6D15,

		Any_4701 = ONU_4701,
		Any_4214 = ONU_4214,

		/// <summary>
		/// Any type except a 3701 flavor
		/// </summary>
		Not_3701 = All & ~ASIC_Any3701,

		/// <summary>
		/// All is 0x7FFFFFF, bits 0 through 26, so the Not_ values never set bits above 26.
		/// </summary>
		Not_3711 = All & ~ASIC_Any3711,

		/// <summary>
		/// Switch types are the 4D13, 4D14, 4D15 and 6D15 ASICs and the 4214 ONU.
		/// </summary>
		Any_Switch = ASIC_4D13 | ASIC_4D14 | ASIC_4D15 | ASIC_6D15 | ONU_4214,

		Not_Switch = All & ~Any_Switch,

		All_2GigOnus = ASIC_3714 | ASIC_4315 | ASIC_3715,

		/// <summary>
		/// This covers bits 0 to 26 and must grow if a flag is added above ONU_3820, or the Not_
		/// masks will drop the new bit.
		/// </summary>
		All = 0x7FFFFFF
	}

	/// <summary>
	/// Test chip sets
	/// </summary>
	[Flags]
	public enum TestChipSet
	{
		None = 0,
		General = (1 << 0),
		Tk3701 = (1 << 1),
		Tk3711Y = (1 << 2),
		Tk3711Z = (1 << 3),
		Tk3713 = (1 << 4),
		Tk3714 = (1 << 5),
	}

	/// <summary>
	/// Port statuses as valid values for the get pon links registered over telnet command
	/// </summary>
	public enum PortLinkStatus : byte
	{
		/// <summary>
		/// A particular link is linked
		/// </summary>
		Linked = 1,

		/// <summary>
		/// A particular link is not linked
		/// </summary>
		NotLinked = 0,
	}

	/// <summary>
	/// Regression test subsets
	/// </summary>
	[Flags]
	public enum RegressionSubset
	{
		None	= 0,

		/// <summary>
		/// Flags start at bit 1, so bit 0 is unused.
		/// </summary>
		Nightly = (1 << 1),

		Weekend	= (1 << 2),

		Release = (1 << 3),
	}

	/// <summary>
	/// LLID Filtering Selection Types
	/// </summary>
	public enum OnuLueFieldSelectType
	{
		EthCos,
		Ipv4Tos,
		Ipv6ExHdrSourcePort,
		Ipv6ExHdrDestPort,
		Ipv6ExHdrSequenceNum,
		Ipv6ExHdrAckNum,
		Ipv6ExHdrOffset,
		Ipv6ExHdrReserved,
		Ipv6ExHdrEcn,
		Ipv6ExHdrControl,
		Ipv6ExHdrWindow,
		Ipv6ExHdrChecksum,
		Ipv6ExHdrUrgentPointer,
		Ipv6ExHdrOptionsAndpadding,
	}

	/// <summary>
	/// Members take implicit values: onuEpon is 0 and onuUserPortN is N.
	/// </summary>
	public enum PortLabels : ushort
	{
		onuEpon,
		onuUserPort1,
		onuUserPort2,
		onuUserPort3,
		onuUserPort4,
		onuUserPort5,
		onuUserPort6,
		onuUserPort7,
		onuUserPort8,
		onuUserPort9,
		onuUserPort10
	}

	/// <summary>
	/// Port Modes
	/// </summary>
	public enum PortStatus : byte
	{
		/// <summary>
		/// Port state enabled
		/// </summary>
		Enabled = 1,
		/// <summary>
		/// Port state disabled
		/// </summary>
		Disabled = 0,
	}

	/// <summary>
	/// FEC Types
	/// </summary>
	public enum PortFecMode : byte
	{
		/// <summary>
		/// This enum is not marked as flags; PerOnu is 3, a value of its own rather than PerLink
		/// combined with Enabled.
		/// </summary>
		PerOnu = 3,
		PerLink = 2,
		Enabled = 1,
		Disabled = 0,
	}

	/// <summary>
	/// Port Negotiation Types
	/// </summary>
	public enum PortNegotiation : byte
	{
		Manual = 0,
		Auto = 1,
	}

	/// <summary>
	/// Port Speed
	/// </summary>
	public enum PortSpeed:byte
	{
		Mbps10 = 0,
		Mbps100 = 1,
		Gbps1 = 2,
		/// <summary>
		/// Values are sequential codes rather than rates, so they cannot be compared to get speed
		/// order beyond their code order.
		/// </summary>
		Gbps1Up2Dn = 3,
		Gbps10 = 4,
	}

	/// <summary>
	/// Duplex Modes
	/// </summary>
	public enum PortDuplex:byte
	{
		Half = 0,
		Full = 1,
	}

	/// <summary>
	/// Flow Control Settings
	/// </summary>
	public enum PortFlowControl:byte
	{
		Disabled = 0,
		Enabled = 1,
	}

	/// <summary>
	/// MDIX Modes
	/// </summary>
	public enum PortMdiMode:byte
	{
		NoChange = 0,
		AutoDetect = 1,
		MDI = 2,
		MDIX = 3,
	}

	/// <summary>
	/// Ethernet Port Modes
	/// </summary>
	public enum EthPortMode : byte
	{
		LAN = 0,
		WAN = 1,
	}

	/// <summary>
	/// Transmit clock sources
	/// </summary>
	public enum TransmitClockSource : byte
	{
		INTERNAL = 0,
		LOOP = 1,
	}

	/// <summary>
	/// ipv4 address types
	/// </summary>
	public enum IpAddressType
	{
		/// <summary>
		/// [0.0.0.0] - [000.255.255.255]
		/// </summary>
		Broadcast = 0,

		/// <summary>
		/// [224.0.0.0] - [239.255.255.255]
		/// </summary>
		Mutlicast = 1,

		/// <summary>
		/// [001.000.000.000] - [127.255.255.255]
		/// </summary>
		ClassA = 2,

		/// <summary>
		/// [128.000.000.000] - [191.255.255.255]
		/// </summary>
		ClassB = 3,

		/// <summary>
		/// [192.000.000.000] - [223.255.255.255]
		/// </summary>
		ClassC = 4,

		/// <summary>
		/// Indicates that an address contains both a host part and a network-mask (as defined by the subnetIPv4 derived class)
		/// </summary>
		Subnet = 5,
	}

	/// <summary>
	/// scopes for ipv6 multicast addresses
	/// </summary>
	public enum Ipv6McastScope : byte
	{
		/// <summary>
		/// Values are the 4-bit scope codes, so anything above 0xF does not fit the scope field.
		/// </summary>
		Reserved = 0x0,

		NodeLocal = 0x1,
		LinkLocal = 0x2,

		SiteLocal = 0x5,
		OrganizationLocal = 0x8,

		Global = 0xE,
	}

	/// <summary>
	/// flags for ipv6 multicast addresses
	/// </summary>
	[Flags]
	public enum Ipv6McastFlags : byte
	{
		None = 0x0,
		/// <summary>
		/// false = well known (assigned) multicast address
		/// true = not well known multicast address
		/// </summary>
		NotWellKnown = 0x1,
	}

	public enum Priority : byte
	{
		Pri0 = 0,
		Pri1 = 1,
		Pri2 = 2,
		Pri3 = 3,
		Pri4 = 4,
		Pri5 = 5,
		Pri6 = 6,
		Pri7 = 7,
	}

	public enum BlueToothType : byte
	{
		BT = 0x01,
		BLE = 0x02,
		/// <summary>
		/// Both is 0x03, the OR of the BT and BLE bits.
		/// </summary>
		Both = (BT | BLE)
	};

	#region Wlan Specific Enums
	public enum BssType : byte
	{
		Default = 0x00,
		Infrastructure = 0x01,
		Adhoc = 0x02,
		Any = 0x03,
	};

	public enum WifiSecurity : byte
	{
		Open					= 0x00,
		WepPsk					= 0x01,
		WepShared				= 0x02,
		WpaTkipPsk				= 0x03,
		WpaAesPsk				= 0x04,
		Wpa2AesPsk				= 0x05,
		Wpa2Tkip_Psk			= 0x06,
		Wpa2Mixed_Psk			= 0x07,
		WpsOpen					= 0x08,
		WpsSecure				= 0x09,
		Wpa2_8021x_Eap_Secure	= 0x0A
	};

	public enum WlanKeyType
	{
		ascii,
		hex
	}

	public enum WlanChannelModel
	{
		Bypass,
		A,
		B,
		C,
		D,
		E,
		F
	}
	
	public enum IeeeWlanPhyType:byte
	{
		Unknown = 0,
		/// <summary>
		/// Each PHY has its own bit, so these values can be combined even though the enum is not
		/// marked as flags.
		/// </summary>
		Ieee802dot11a = (1<<0),
		Ieee802dot11b = (1<<1),
		Ieee802dot11g = (1<<2),
		Ieee802dot11n = (1<<3),
		Ieee802dot11ac = (1<<4),
	}

	public enum IeeeWirelessBand
	{
		/// <summary>
		/// Values are in MHz, so Band5G is 5000.
		/// </summary>
		Band2P4G = 2400,
		Band4P9G = 4900,
		Band5G = 5000,
	}

	public enum IeeeChannelIndex
	{
		Channel1 = 1,
		Channel2 = 2,
		Channel3 = 3,
		Channel4 = 4,
		Channel5 = 5,
		Channel6 = 6,
		Channel7 = 7,
		Channel8 = 8,
		Channel9 = 9,
		Channel10 = 10,
		Channel11 = 11,
		Channel12 = 12,
		Channel13 = 13,
		Channel14 = 14,
		Channel15 = 15,
		Channel17 = 17,
		Channel19 = 19,
		Channel21 = 21,
		Channel25 = 25,
		Channel36 = 36,
		Channel40 = 40,
		Channel44 = 44,
		Channel48 = 48,
		Channel52 = 52,
		Channel56 = 56,
		Channel60 = 60,
		Channel64 = 64,
		Channel100 = 100,
		Channel104 = 104,
		Channel108 = 108,
		Channel112 = 112,
		Channel116 = 116,
		Channel120 = 120,
		Channel124 = 124,
		Channel128 = 128,
		Channel132 = 132,
		Channel136 = 136,
		Channel140 = 140,
		Channel149 = 149,
		Channel153 = 153,
		Channel157 = 157,
		Channel161 = 161,
		Channel165 = 165,
	}

	public enum IeeeChannelBandwidth
	{
		Twenty = 20,
		Fourty = 40,
		Eighty = 80,
		OneHundredSixty = 160,
	}

	public enum GuardInterval
	{
		Standard,
		Short,
	}

	

	public enum WlanMode
	{
		Ap,
		Sta,
	}

	public enum WifiBand : byte
	{
		Default = 0,
		/// <summary>
		/// Implicit values: Band5G is 1 and Band2G is 2.
		/// </summary>
		Band5G,
		Band2G,
	}

	#endregion Wlan Specific Enums

	public enum ValidatedUnpackErrorType
	{
		FieldOutOfRange,
		EndOfStream,
	}

	/// <summary>
	/// single value sent to an object.  single value return
	/// </summary>
	/// <typeparam name="TArg">Type of parameter</typeparam>
	/// <typeparam name="TReturn">Type of return value</typeparam>
	/// <param name="obj">parameter value</param>
	/// <returns>return value</returns>
	public delegate TReturn ValueGetter<TArg, TReturn>(TArg obj);

	/// <summary>
	/// no values sent to and no value returned from method
	/// </summary>
	public delegate void SimpleDelegate();

	/// <summary>
	/// no value sent to and single value returned from method
	/// </summary>
	/// <typeparam name="T">return type</typeparam>
	public delegate T ValueGetter<T>();

	public delegate void TreeNodeDelegate(System.Windows.Forms.TreeNode tn);

	public delegate void ValueChangedHandler(System.Windows.Forms.Control pControl);

	public interface ITextLogInput
	{
		int Count { get; }

		event SimpleEventHandler<int> Appended;

		event SimpleEventHandler<string> AppendedText;

		event EventHandler Reset;

		string ClearActionName { get; }

		string GetContent(int start, int length);

		void Clear();
	}

	public enum Endianness
	{
		/// <summary>
		/// Multibyte values are stream big-endian (the most significant byte precedes less significant bytes)
		/// </summary>
		Big,
		/// <summary>
		/// Multibyte values are stream little-endian (the least significant byte precedes more significant bytes)
		/// </summary>
		Little,
		/// <summary>
		/// The other names callers use. Network, Default and Unspecified (for structures whose
		/// fields are all single bytes) are network order, that is big-endian.
		/// </summary>
		BigEndian = Big,
		LittleEndian = Little,
		Network = Big,
		Default = Big,
		Unspecified = Big
	}
}
