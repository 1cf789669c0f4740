using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// An IPv6 address held as two 64-bit halves: HighOrderData is the first 8 bytes and
    /// LowOrderData the last 8, each most significant byte first. It is written to and read from
    /// the wire as 16 bytes in network order, and prints in the standard compressed text form
    /// (RFC 5952): lower-case hex, no leading zeros, the longest run of two or more zero groups
    /// written as "::".
    /// </summary>
    [Serializable, FixedByteLength(16)]
    public class Ipv6Address : IEndianPackable, ICloneable, IHasByteLength, IComparable<Ipv6Address>, IComparable, IEquatable<Ipv6Address>
    {
        private static readonly Ipv6AddressFactory factory = new Ipv6AddressFactory();

        public ulong HighOrderData { get; set; }
        public ulong LowOrderData { get; set; }

        /// <summary>
        /// The unspecified address ::
        /// </summary>
        public Ipv6Address()
        {
        }

        public Ipv6Address(ulong highOrderData, ulong lowOrderData)
        {
            HighOrderData = highOrderData;
            LowOrderData = lowOrderData;
        }

        /// <summary>
        /// Parses standard IPv6 text, e.g. "fe80::1" or "::ffff:192.0.2.1".
        /// </summary>
        /// <exception cref="CannotMakeIpAddressFromDataException">The text is not an IPv6 address.</exception>
        public Ipv6Address(string address)
        {
            ushort[] groups = ParseGroups(address);
            HighOrderData = Join(groups, 0);
            LowOrderData = Join(groups, 4);
        }

        public Ipv6Address(IEndianBinaryReader reader)
        {
            Unpack(reader);
        }

        public static Ipv6AddressFactory Factory { get { return factory; } }

        /// <summary>
        /// The unspecified address :: (Factory.Unspecified), a new instance on each call.
        /// </summary>
        public static Ipv6Address Default { get { return factory.Unspecified; } }

        public static Ipv6Address Parse(string s)
        {
            return new Ipv6Address(s);
        }

        #region Parsing and printing

        private static ulong Join(ushort[] groups, int start)
        {
            ulong v = 0;
            for (int i = start; i < start + 4; i++)
            {
                v = (v << 16) | groups[i];
            }
            return v;
        }

        private static CannotMakeIpAddressFromDataException Bad(string s)
        {
            return new CannotMakeIpAddressFromDataException("Bad IPv6 address string: " + s, s);
        }

        /// <summary>
        /// Splits the text into its eight 16-bit groups. At most one "::" stands for one or more
        /// zero groups; a dotted IPv4 address may end the text and stands for the last two groups.
        /// </summary>
        private static ushort[] ParseGroups(string s)
        {
            if (s == null)
            {
                throw new CannotMakeIpAddressFromDataException("Cannot make an IPv6 address from null", s);
            }
            string text = s.Trim();
            int gap = text.IndexOf("::", StringComparison.Ordinal);
            if (gap >= 0 && text.IndexOf("::", gap + 1, StringComparison.Ordinal) >= 0)
            {
                throw Bad(s);
            }

            List<ushort> head = gap >= 0 ? ParsePart(text.Substring(0, gap), s) : ParsePart(text, s);
            List<ushort> tail = gap >= 0 ? ParsePart(text.Substring(gap + 2), s) : new List<ushort>();

            int count = head.Count + tail.Count;
            if ((gap < 0 && count != 8) || (gap >= 0 && count > 7))
            {
                throw Bad(s);
            }
            ushort[] groups = new ushort[8];
            head.CopyTo(groups, 0);
            tail.CopyTo(groups, 8 - tail.Count);
            return groups;
        }

        private static List<ushort> ParsePart(string part, string whole)
        {
            List<ushort> groups = new List<ushort>();
            if (part.Length == 0)
            {
                return groups;
            }
            string[] fields = part.Split(':');
            for (int i = 0; i < fields.Length; i++)
            {
                string f = fields[i];
                if (i == fields.Length - 1 && f.IndexOf('.') >= 0)
                {
                    // Embedded IPv4 in the last 32 bits.
                    uint v4;
                    try { v4 = new IpAddress(f).Address; }
                    catch (CannotMakeIpAddressFromDataException) { throw Bad(whole); }
                    groups.Add((ushort)(v4 >> 16));
                    groups.Add((ushort)v4);
                    continue;
                }
                ushort g;
                if (f.Length == 0 || f.Length > 4 || !IsHex(f)
                    || !ushort.TryParse(f, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out g))
                {
                    throw Bad(whole);
                }
                groups.Add(g);
            }
            return groups;
        }

        private static bool IsHex(string s)
        {
            foreach (char c in s)
            {
                if (!Uri.IsHexDigit(c)) return false;
            }
            return true;
        }

        private ushort[] Groups()
        {
            ushort[] groups = new ushort[8];
            for (int i = 0; i < 4; i++)
            {
                groups[i] = (ushort)(HighOrderData >> (48 - 16 * i));
                groups[i + 4] = (ushort)(LowOrderData >> (48 - 16 * i));
            }
            return groups;
        }

        public override string ToString()
        {
            ushort[] groups = Groups();

            // Find the longest run of zero groups (the first one on a tie); a single zero group
            // is not compressed.
            int bestStart = -1, bestLen = 0;
            for (int i = 0; i < 8; )
            {
                if (groups[i] != 0) { i++; continue; }
                int j = i;
                while (j < 8 && groups[j] == 0) j++;
                if (j - i > bestLen) { bestStart = i; bestLen = j - i; }
                i = j;
            }
            if (bestLen < 2) bestStart = -1;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i == bestStart)
                {
                    sb.Append("::");
                    i += bestLen - 1;
                    continue;
                }
                if (sb.Length > 0 && sb[sb.Length - 1] != ':') sb.Append(':');
                sb.Append(groups[i].ToString("x", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The 16 bytes in network order.
        /// </summary>
        public byte[] ToArray()
        {
            byte[] b = new byte[16];
            for (int i = 0; i < 8; i++)
            {
                b[i] = (byte)(HighOrderData >> (56 - 8 * i));
                b[i + 8] = (byte)(LowOrderData >> (56 - 8 * i));
            }
            return b;
        }

        #endregion

        #region IEndianPackable

        public void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(ToArray());
        }

        public void Unpack(IEndianBinaryReader reader)
        {
            byte[] b = reader.ReadBytes(16);
            if (b.Length != 16)
            {
                throw new CannotMakeIpAddressFromDataException("Stream ended inside an IPv6 address", b);
            }
            ulong high = 0, low = 0;
            for (int i = 0; i < 8; i++)
            {
                high = (high << 8) | b[i];
                low = (low << 8) | b[i + 8];
            }
            HighOrderData = high;
            LowOrderData = low;
        }

        #endregion

        public Ipv6Address Clone()
        {
            return new Ipv6Address(HighOrderData, LowOrderData);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        int IHasByteLength.IGetByteLength()
        {
            return 16;
        }

        #region Comparison

        public int CompareTo(Ipv6Address other)
        {
            if ((object)other == null) return 1;
            int c = HighOrderData.CompareTo(other.HighOrderData);
            return c != 0 ? c : LowOrderData.CompareTo(other.LowOrderData);
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as Ipv6Address);
        }

        public bool Equals(Ipv6Address other)
        {
            return (object)other != null && other.HighOrderData == HighOrderData && other.LowOrderData == LowOrderData;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Ipv6Address);
        }

        public override int GetHashCode()
        {
            return HighOrderData.GetHashCode() ^ (LowOrderData.GetHashCode() * 31);
        }

        public static bool operator ==(Ipv6Address a, Ipv6Address b)
        {
            if ((object)a == null) return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator !=(Ipv6Address a, Ipv6Address b)
        {
            return !(a == b);
        }

        #endregion
    }
}
