using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using System.ComponentModel;

namespace Utilities {

	/// <summary>
	/// This class represents a standard MAC Address. These are
	/// typically denoted in the form of 00-1B-2C-3D-4E-5F in hex.
	/// The address is stored as an array of six bytes and can be
	/// converted to and from a 64-bit number, which makes
	/// incrementing and decrementing MAC Addresses easy.
	///
	/// The class also has a static factory which makes
	/// generation of MAC Addresses very simple.
	/// 
	/// MAC Addresses are read and written with the default byte
	/// order, because that is how they're instantiated.
	/// </summary>
	[Serializable, TypeConverter(typeof(MacAddressConverter)), FixedByteLength(6)]
	public class MacAddress : IComparable<MacAddress>, IEquatable<MacAddress>, IHasByteLength, IEndianPackable, ICloneable, System.IComparable, ICanWriteToXml {

		/// <summary>
		/// Sets the address bytes from a long value.
		/// </summary>
		/// <param name="value">The value, which must fit in 48 bits</param>
		private void FromLong(long value) {
			// Only 0 through 0xFFFFFFFFFFFF fit in six bytes. Larger or negative values are
			// rejected before any byte is written, so a failed call leaves the address unchanged.
			if (value > 0xFFFFFFFFFFFF) {
				throw new Exception("Can't construct/convert long to macaddress, long too big!");
			}
			if (value < 0) {
				throw new ArgumentOutOfRangeException("Can't construct/convert long to macaddress, long is negative");
			}
			// Byte 0 takes the highest eight of the 48 bits: 0x001B2C3D4E5F gives 00 1B 2C 3D 4E
			// 5F.
			for (int i = 0; i < 6; ++i) {
				addressBytes[i] = (byte)((value >> ((5 - i) * 8)) & 0xff);
			}
		}

		/// <summary>
		/// Create a new MAC Address from a long value.
		/// </summary>
		/// <param name="value">The value of the MAC Address</param>
		public MacAddress(long value) {
			this.FromLong(value);
		}

		/// <summary>
		/// checked turns long overflow into OverflowException. Sums past FFFF-FFFF-FFFF or below
		/// zero are then rejected by FromLong. A negative int or long decrements.
		/// </summary>
		public static MacAddress operator +(MacAddress x, byte y) {
			return new MacAddress(checked(x.ToLong() + y));
		}

		public static MacAddress operator +(MacAddress x, int y) {
			return new MacAddress(checked(x.ToLong() + y));
		}

		public static MacAddress operator +(MacAddress x, long y) {
			return new MacAddress(checked(x.ToLong() + y));
		}

		/// <summary>
		/// Signed distance between two addresses, e.g. 0000-0000-0010 minus 0000-0000-0001 is 15.
		/// It cannot overflow, since both values fit in 48 bits.
		/// </summary>
		public static long operator -(MacAddress x, MacAddress y) {
			return checked(x.ToLong() - y.ToLong());
		}

		public static bool operator ==(MacAddress a, MacAddress b) {
			// Casting to object compares references without re-entering this operator. Two nulls
			// are equal, and one null is unequal.
			if (((object)a == null) && ((object)b == null)) { return true; }
			else if (((object)a == null) || ((object)b == null)) { return false; }
			else { return a.Equals(b); }
		}

		public static bool operator !=(MacAddress a, MacAddress b) {
			return !(a == b);
		}

		

		/// <summary>
		/// The underlying bytes can be accessed with this property. Initially
		/// they are all set to zero.
		/// </summary>
		public byte[] DoNotUseAddressBytes {
			// Getter and setter hand over the internal array itself, unlike ToBytes and the byte[]
			// constructor, which copy. Writes through it change this address.
			get {
				return addressBytes;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				if (value.Length != 6) {
					throw new Exception("MAC Addresses must be 6 bytes");
				}
				addressBytes = value;
			}
		}

		private byte[] addressBytes = new byte[6];
		/// <summary>
		/// Holds the values handed out by NextUnicastMacNoDuplicate on this instance, so uniqueness
		/// holds only per instance.
		/// </summary>
		private List<long> macList = new List<long>(); // P.S. MUST BE SERIALIZABLE !!!

		/// <summary>
		/// Create a new MAC Address. All bytes will be initially
		/// set to zero. Set them manually with the AddressBytes
		/// property.
		/// </summary>
		public MacAddress() {
		}
		/// <summary>
		/// Construct a MAC Address from another MAC Address, copying the bytes
		/// over.
		/// </summary>
		/// <param name="mac"></param>
		public MacAddress(MacAddress mac) : this((byte[])(mac.addressBytes.Clone())) {
		}

		/// <summary>
		/// Create a new MAC Address from a byte array. The byte array must
		/// be of length 6, in network byte order.
		/// </summary>
		/// <param name="bytes">The initial byte array</param>
		/// <exception cref="ArgumentNullException">Bytes must not be null</exception>
		public MacAddress(byte[] bytes) {
			if (bytes == null) {
				throw new ArgumentNullException();
			}
			if (bytes.Length != 6) {
				throw new ArgumentOutOfRangeException("MAC Addresses must be 6 bytes");
			}
			// Copied so later changes to the caller's array don't alter this address.
			addressBytes = (byte[])bytes.Clone();
		}

		/// <summary>
		/// Returns a copy of the byte array representing the MAC Address.
		/// </summary>
		/// <returns>A new copy of this MAC Address as a byte array</returns>
		public byte[] ToBytes() {
			return (byte[])addressBytes.Clone();
		}

		/// <summary>
		/// Pack a MAC Address.
		/// </summary>
		/// <param name="writer">Writer into which to store the MAC Address.</param>
		/// <exception cref="ArgumentNullException">Writer must not be null</exception>
		public void Pack(IEndianBinaryWriter writer) {
			writer.Write(addressBytes);
		}

		/// <summary>
		/// Unpacks a MAC Address.
		/// </summary>
		/// <param name="reader">Reader from which the MAC Address will be unpacked.</param>
		/// <exception cref="ArgumentNullException">Reader must not be null.</exception>
		/// <exception cref="Exception">Only 6 bytes could be retrieved from the reader.</exception>
		public void Unpack(IEndianBinaryReader reader) {
			// A short read throws. The returned array is kept without copying.
			byte[] bytes = reader.ReadBytes(6);
			if (bytes.Length != 6) { throw new Exception("Didn't get 6 bytes"); }
			addressBytes = bytes;
		}

		/// <summary>
		/// Returns a long representation of the MAC Address.
		/// </summary>
		/// <returns>The MAC Address as a long</returns>
		public long ToLong() {
			// Inverse of FromLong. The top 16 bits stay zero, so the result is never negative.
			long value = 0;
			for (int i = 0; i < 6; ++i) {
				value |= ((long)addressBytes[i]) << ((5 - i) * 8);
			}
			return value;
		}

		/// <summary>
		/// Increments this MAC Address and returns a new instance of one
		/// </summary>
		/// <param name="incr">The amount to increment by</param>
		/// <returns>The incremented MAC Address instance</returns>
		public MacAddress Increment(int incr) {
			// Not checked here, but results outside 0..0xFFFFFFFFFFFF throw from FromLong, e.g.
			// FFFF-FFFF-FFFF incremented by 1.
			return new MacAddress(this.ToLong() + incr);
		}

		/// <summary>
		/// Internal method required to satisfy the ICloneable interface.
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Clone a MAC address.
		/// </summary>
		/// <returns></returns>
		public MacAddress Clone() {
			return new MacAddress(this);
		}

		/// <summary>
		/// Provide an Comparison method for sorting put MAC addresses are in a list.
		/// </summary>
		/// <param name="other">The object to compare against.</param>
		/// <returns></returns>
		public int CompareTo(MacAddress other) {
			// A null other sorts before any address.
			if (other == null) { return 1; }
			return ToLong().CompareTo(other.ToLong());
		}

		/// <summary>
		/// Compare this Mac Address to another Mac Address.
		/// </summary>
		/// <param name="other">The other Mac Address to compare</param>
		/// <returns>true on match</returns>
		public bool Equals(MacAddress other) {
			// other != null goes through operator ==, which returns early when one side is null,
			// so this does not recurse.
			return ((other != null) && (this.ToLong() == other.ToLong()));
		}

		/// <summary>
		/// Compares one object to another. Usefull for MAC addresses.
		/// </summary>
		/// <param name="other">The other object to compare to.</param>
		/// <returns>true on match.</returns>
		public override bool Equals(object obj) {
			return Equals(obj as MacAddress);
		}

		/// <summary>
		/// Returns the MAC address hash code.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode() {
			// Hashes the same 48-bit value that Equals compares, so equal addresses share a hash.
			return this.ToLong().GetHashCode();
		}

		int IHasByteLength.IGetByteLength() {
			return 6;
		}

		/// <summary>
		/// Returns the global MAC address factory. Static MAC Addresses are
		/// usually created with this factory.
		/// </summary>
		public static MacAddressFactory Factory {
			get {
				return factory;
			}
		}

		/// <summary>
		/// Returns the default MAC Address.
		/// </summary>
		public static MacAddress Default {
			get {
				// Each well-known address is built fresh per call, so changing one instance's
				// bytes affects no other caller.
				return new MacAddress("0000-0000-0000");
			}
		}

		/// <summary>
		/// Returns an OAM MAC Address.
		/// </summary>
		public static MacAddress Oam {
			get
			{
				return new MacAddress("0180-C200-0002");
			}
		}

		/// <summary>
		/// Returns the broadcast MAC address.
		/// </summary>
		public static MacAddress Broadcast {
			get {
				return new MacAddress("FFFF-FFFF-FFFF");
			}
		}
		
		/// <summary>
		/// Returns a new instance of a randomly generated MAC address.
		/// </summary>
		public static MacAddress Random {
			get {
				return new MacAddress(true);
			}
		}

		/// <summary>
		/// Returns the 10-gigabit port broadcast MAC address.
		/// </summary>
		public static MacAddress TenGigBroadcast {
			get {
				return new MacAddress("FFFF-FFFF-FFFE");
			}
		}

		/// <summary>
		/// Returns the 10-gigabit raman port broadcast MAC address.
		/// </summary>
		public static MacAddress Raman {
			get {
				return new MacAddress("FFFF-FFFF-FFFD");
			}
		}

		/// <summary>
		/// Returns the 10-gigabit Out of slot notification MAC address.
		/// </summary>
		public static MacAddress OutOfSlot {
			get {
				return new MacAddress("FFFF-FFFF-FFFC");
			}
		}

		public static MacAddress Parse(string s) {
			return new MacAddress(s);
		}

		/// <summary>
		/// Returns a MAC Address parsed from an XML text reader.
		/// </summary>
		/// <param name="txt">The XML text reader</param>
		/// <returns></returns>
		public static MacAddress FromXml(XmlTextReader txt) {
			// The reader must already sit on a MacAddress element. A missing value attribute
			// yields null, which fails in ConstructFromString.
			if (txt.Name != "MacAddress") {
				throw new InvalidOperationException("Unable to read mac address, presented with wrong tag");
			}
			return new MacAddress(txt.GetAttribute("value"));
		}

		/// <summary>
		/// Implicit Conversion from string to Mac Address.
		/// </summary>
		/// <param name="str">the literal MAC string</param>
		/// <returns>The MAC Address object.</returns>
		public static implicit operator MacAddress(string str) {
			return new MacAddress(str);
		}

		public static implicit operator MacAddress(ulong value) {
			// Values above long.MaxValue throw OverflowException, and anything above 48 bits is
			// rejected by FromLong.
			return new MacAddress(checked((long)value));
		}

		public static implicit operator MacAddress(long value) {
			return new MacAddress(value);
		}

		/// <summary>
		/// Construct a MacAddress from an EndianBnaryReader. The process can also be done with an advanced constructor.
		/// </summary>
		/// <param name="reader">The IEndianBinaryReader to read the macAddress</param>
		/// <exception cref="ArgumentNullException">If reader is null</exception>
		public MacAddress(IEndianBinaryReader reader) {
			Unpack(reader);
		}

		/// <summary>
		/// Constructs a MAC address from a string.
		/// </summary>
		/// <param name="macAddressString"></param>
		public MacAddress(string macAddressString) {
			this.ConstructFromString(macAddressString);
		}

		/// <summary>
		/// Constructs a MAC address with a value from a string plus an offset
		/// </summary>
		public MacAddress(string macAddressString, ushort incCount) {
			// Parse first, then add the offset through FromLong, which throws if the sum passes
			// FFFF-FFFF-FFFF. For example, "0000-0000-00FF" with 1 gives 0000-0000-0100.
			this.ConstructFromString(macAddressString);
			this.FromLong(ToLong() + incCount);
		}

		public MacAddress(bool random, string macAddressString = "0000-0000-0000")  
		{
			// The string is used only when random is false.
			if (random == false)
			{
				this.ConstructFromString(macAddressString);
				return;
			}

			string _tempstr = GetMacRandomString(12);

			// Construct a random MAC from the random string
			this.ConstructFromString(_tempstr);
		}

		/// <summary>
		/// This function will end up packing little-endian
		/// </summary>
		/// <param name="writer">EndianBinaryWriter to write to</param>
		public void PackWithSwap(IEndianBinaryWriter writer) {
			byte[] bytes = this.addressBytes;
			// Little-endian writers get the bytes reversed, 5F first for 00-1B-2C-3D-4E-5F.
			// Big-endian writers get the stored order.
			if (writer.Endianness == Endianness.Little) {
				bytes = bytes.Reverse().ToArray();
			}
			writer.Write(bytes);
		}

		/// <summary>
		/// This function reads a MAC address with the reverse endianness
		/// </summary>
		/// <param name="reader">The EndianBinaryReader to read from.</param>
		public void UnpackWithSwap(IEndianBinaryReader reader) {
			// Read first, then reverse, mirroring PackWithSwap so that a swapped write reads back
			// unchanged.
			this.Unpack(reader);
			if (reader.Endianness == Endianness.Little) {
				addressBytes = addressBytes.Reverse().ToArray();
			}
		}

		/// <summary>
		/// Writes the current MAC address to a <see cref="XmlTextWriter"/> as a MacAddress element with a value attribute.
		/// </summary>
		/// <param name="txt">The <see cref="XmlTextWriter"/> that is to be used to write the xml data.</param>
		/// <exception cref="XmlException">There is a problem writing to the <see cref="XmlTextWriter"/>.</exception>
		public void ToXml(XmlTextWriter txt) {
			txt.WriteStartElement("MacAddress");
			txt.WriteAttributeString("value", this.ToString());
			txt.WriteEndElement();
		}

		/// <summary>
		/// Get a general string representation of a MacAddress for Debug/Display purposes
		/// </summary>
		/// <returns>The MacAddress of the object.</returns>
		public override string ToString() {
			return util.WriteBytes(addressBytes).Replace(" ", "");
		}

		/// <summary>
		/// Get a string representation of a MacAddress for Debug/Display purposes
		/// </summary>
		/// <returns>The MacAddress of the object with the delimiter between the segments</returns>
		public string ToString(string delimiter) {
			return util.WriteBytes(addressBytes).Trim().Replace(" ", delimiter);
		}
		private void ConstructFromString(string macAddressString) {
			// Separators and 0x markers are removed anywhere in the text, so 00-1B-2C-3D-4E-5F,
			// 00:1B:2C:3D:4E:5F and 001B-2C3D-4E5F all reduce to 001B2C3D4E5F. A null string
			// throws from Trim.
			macAddressString = macAddressString.Trim()
			                                   .Replace("-", "")
			                                   .Replace(":", "")
			                                   .Replace("0x", "")
			                                   .Replace("0X", "");
			// Exactly 12 characters must remain, two per byte.
			if (macAddressString.Length != 12) {
				throw new ArgumentOutOfRangeException("Mac address string should have length 12 -- string: " + macAddressString);
			}
			this.addressBytes = macAddressString.StringToByteArray();
		}

		int IComparable.CompareTo(object obj) {
			// Objects that are not a MacAddress become null and so compare greater.
			return this.CompareTo(obj as MacAddress);
		}

		/// <summary>
		/// Generate next MAC without duplication
		/// </summary>
		public MacAddress NextUnicastMacNoDuplicate(Random r) {
			
			long _new_mac_number = -1;
			int _retry = 0;
			bool _is_duplicate = true;

			// Up to 100 draws before giving up. Each int is reread as unsigned 32 bits, so -1
			// becomes 0xFFFFFFFF and the two high bytes are always zero.
			while ((_is_duplicate) && (_retry < 100))		
			{
				// Generate MAC
				_new_mac_number = BitConverter.ToUInt32(BitConverter.GetBytes(r.Next(Int32.MinValue, Int32.MaxValue)), 0);
				_is_duplicate = macList.Contains(_new_mac_number);
				_retry++;
			}

			// Only a value not already in macList is recorded and returned.
			if (_is_duplicate)
				throw new SelvorioInvalidOperationException("NextUnicastMacNoDuplicate - No free values !!!");
			else
                macList.Add(_new_mac_number); // gen + save

			return new MacAddress(_new_mac_number);
		}

		private string GetMacRandomString(int count)
		{
			string macString = string.Empty;
			Random rnd = macRandom;
			for (int i = 0; i < count; i++)
			{
				// Codes run from 0x30 to 0x45. The seven codes between '9' and 'A' move down by
				// ten, so every character is a hex digit.
				int currCharInt;
				lock (rnd) { currCharInt = (rnd.Next() % (0x46 - 0x30) + 0x30); }
				if ((currCharInt > 0x39) && (currCharInt < 0x41))
					currCharInt -= 0x0A;

				char currChar = Convert.ToChar(currCharInt).ToString()[0];
				macString = macString + currChar;
			}

			return macString;
		}

		private static MacAddressFactory factory = new MacAddressFactory();
		private static readonly Random macRandom = new Random();
	}

	/// <summary>
	/// Factory class for instantiating new static MAC address instances.
	/// </summary>
	public class MacAddressFactory {
		/// <summary>
		/// Returns the default MAC Address.
		/// </summary>
		public MacAddress Default {
			get {
				byte[] defaultMac = new byte [] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

				return new MacAddress(defaultMac);
			}
		}

		/// <summary>
		/// Returns the broadcast MAC address.
		/// </summary>
		public MacAddress Broadcast {
			get {
				byte[] broadCast = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

				return new MacAddress(broadCast);
			}
		}

		/// <summary>
		/// Returns a new unicast MAC Address.
		/// </summary>
		/// <param name="r">The randomization source to use</param>
		/// <returns>The new unicast MAC Address</returns>
		public MacAddress Unicast(Random r) {
			// r.Next() is 0..Int32.MaxValue, so the two high bytes and the top bit of the third
			// byte are always zero.
			MacAddress mac = new MacAddress(r.Next());
			return mac;
		}

		/// <summary>
		/// Returns a new multicast MAC given a multicast IPv6 address.
		/// </summary>
		/// <param name="ipv6">The multicast IPv6 address</param>
		/// <returns>The new IPv6 multicast MAC Address</returns>
		public MacAddress Ipv6Multicast(Ipv6Address ipv6) {
			// Prefix 33-33 plus the low 32 bits of LowOrderData. Low bits 0x00000001 give
			// 3333-0000-0001.
			return new MacAddress((ulong)0x333300000000 | (ipv6.LowOrderData & 0xffffffff));
		}

		/// <summary>
		/// Returns a new multicast MAC given a multicast IPv4 address.
		/// </summary>
		/// <param name="ipv4">The multicast IPv4 address</param>
		/// <returns>The new IPv4 multicast MAC Address</returns>
		public MacAddress Ipv4Multicast(IpAddress ipv4) {
			// Prefix 01-00-5E plus the low 23 bits of Address. A masked value of 0x010203 gives
			// 0100-5E01-0203.
			return new MacAddress(0x01005E000000L | (ipv4.Address & 0x7fffff));
		}
	}

	/// <summary>
	/// A MacAddress to string TypeConverter. Allows conversion between the two, using
	/// a consistent naming convention.
	/// </summary>
	public class MacAddressConverter : TypeConverter {
		
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if (sourceType == typeof(string)) {
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			if (value is string) {
				string xString = (value as string).Trim()
				                                  .Replace("-", "")
				                                  .Replace(":", "")
				                                  .Replace("0x", "")
				                                  .Replace("0X", "");
				// The length is forced to 12 before parsing. Shorter text is padded with '0' on
				// the right and longer text is cut, e.g. "001B2C" becomes "001B2C000000".
				if (xString.Length < 12) {
					xString = xString.PadRight(12, '0');
				} else if (xString.Length > 12) {
					while (xString.Length > 12) {
						xString = xString.Remove(xString.Length - 1);
					}
				}
				return MacAddress.Parse(xString);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(string)) {
				return value.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
