using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// An IPv4 address held as a 32-bit number, most significant octet first: 192.168.0.1 is
    /// 0xC0A80001. It is written to and read from the wire as 4 bytes in network order, whatever
    /// the writer's endianness, and prints in dotted form.
    /// </summary>
    [Serializable, FixedByteLength(4)]
    public class IpAddress : IEndianPackable, ICloneable, IHasByteLength, IComparable<IpAddress>, IComparable, IEquatable<IpAddress>
    {
        private static readonly IpAddressFactory factory = new IpAddressFactory();

        /// <summary>
        /// The address as a number; the first octet is the most significant byte.
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// 0.0.0.0
        /// </summary>
        public IpAddress()
        {
        }

        public IpAddress(uint address)
        {
            Address = address;
        }

        /// <summary>
        /// Parses the dotted form, e.g. "192.168.0.1".
        /// </summary>
        /// <exception cref="CannotMakeIpAddressFromDataException">The text is not four decimal octets 0-255 separated by dots.</exception>
        public IpAddress(string address)
        {
            Address = ParseToUInt(address);
        }

        /// <summary>
        /// Takes 4 bytes in network order: { 192, 168, 0, 1 } is 192.168.0.1.
        /// </summary>
        /// <exception cref="CannotMakeIpAddressFromDataException">The array is null or not 4 bytes long.</exception>
        public IpAddress(byte[] bytes)
        {
            if (bytes == null || bytes.Length != 4)
            {
                throw new CannotMakeIpAddressFromDataException("An IPv4 address needs exactly 4 bytes", bytes);
            }
            Address = FromBytes(bytes);
        }

        public IpAddress(IEndianBinaryReader reader)
        {
            Unpack(reader);
        }

        #region Well-known addresses

        public static IpAddressFactory Factory { get { return factory; } }

        /// <summary>
        /// 0.0.0.0 (Factory.Unspecified); a new instance on each call.
        /// </summary>
        public static IpAddress Default { get { return factory.Unspecified; } }

        /// <summary>
        /// 255.255.255.255
        /// </summary>
        public static IpAddress Broadcast { get { return new IpAddress(0xFFFFFFFF); } }

        /// <summary>
        /// 224.0.0.1, the same as Factory.AllHosts.
        /// </summary>
        public static IpAddress AllHosts { get { return factory.AllHosts; } }

        /// <summary>
        /// Broadcast gives 255.255.255.255 and Mutlicast the all-hosts group 224.0.0.1; the
        /// other types name ranges with no single address and are refused.
        /// </summary>
        public static IpAddress GetIpAddress(IpAddressType type)
        {
            switch (type)
            {
                case IpAddressType.Broadcast:
                    return Broadcast;
                case IpAddressType.Mutlicast:
                    return AllHosts;
                default:
                    throw new SelvorioNotSupportedException("No single address for IP address type " + type);
            }
        }

        #endregion

        #region Parsing and printing

        public static IpAddress Parse(string s)
        {
            return new IpAddress(s);
        }

        public static explicit operator IpAddress(string s)
        {
            return new IpAddress(s);
        }

        private static uint ParseToUInt(string s)
        {
            if (s == null)
            {
                throw new CannotMakeIpAddressFromDataException("Cannot make an IP address from null", s);
            }
            string[] parts = s.Trim().Split('.');
            if (parts.Length != 4)
            {
                throw new CannotMakeIpAddressFromDataException("Bad IP address string: " + s, s);
            }
            uint value = 0;
            foreach (string part in parts)
            {
                byte octet;
                // Only plain decimal digits: no sign, no spaces, at most three digits.
                if (part.Length == 0 || part.Length > 3 || !IsDigits(part)
                    || !byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out octet))
                {
                    throw new CannotMakeIpAddressFromDataException("Bad IP address string: " + s, s);
                }
                value = (value << 8) | octet;
            }
            return value;
        }

        private static bool IsDigits(string s)
        {
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }

        private static uint FromBytes(byte[] b)
        {
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        /// <summary>
        /// The 4 bytes in network order.
        /// </summary>
        public byte[] ToArray()
        {
            return new byte[] { (byte)(Address >> 24), (byte)(Address >> 16), (byte)(Address >> 8), (byte)Address };
        }

        /// <summary>
        /// Dotted form, e.g. "192.168.0.1".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                Address >> 24, (Address >> 16) & 0xFF, (Address >> 8) & 0xFF, Address & 0xFF);
        }

        #endregion

        #region IEndianPackable

        public void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(ToArray());
        }

        public void Unpack(IEndianBinaryReader reader)
        {
            byte[] bytes = reader.ReadBytes(4);
            if (bytes.Length != 4)
            {
                throw new CannotMakeIpAddressFromDataException("Stream ended inside an IP address", bytes);
            }
            Address = FromBytes(bytes);
        }

        #endregion

        public IpAddress Clone()
        {
            return new IpAddress(Address);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        int IHasByteLength.IGetByteLength()
        {
            return 4;
        }

        #region Comparison

        public int CompareTo(IpAddress other)
        {
            if ((object)other == null) return 1;
            return Address.CompareTo(other.Address);
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as IpAddress);
        }

        public bool Equals(IpAddress other)
        {
            return (object)other != null && other.Address == Address;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IpAddress);
        }

        public override int GetHashCode()
        {
            return Address.GetHashCode();
        }

        public static bool operator ==(IpAddress a, IpAddress b)
        {
            if ((object)a == null) return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator !=(IpAddress a, IpAddress b)
        {
            return !(a == b);
        }

        #endregion
    }
}
