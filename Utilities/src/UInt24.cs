using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// An unsigned 24-bit number (0 to 0xFFFFFF). It packs into 3 bytes in the writer's byte
    /// order, like the other integers: 0x123456 is 12 34 56 big-endian and 56 34 12
    /// little-endian.
    /// </summary>
    [Serializable, FixedByteLength(3)]
    public struct UInt24 : IEndianWritable, IHasByteLength, IFormattable, IEquatable<UInt24>, IComparable<UInt24>, IComparable
    {
        public const uint MaxValue = 0xFFFFFF;

        private readonly uint value;

        /// <exception cref="OverflowException">The value does not fit in 24 bits.</exception>
        public UInt24(uint value)
        {
            if (value > MaxValue)
            {
                throw new OverflowException("Value does not fit in 24 bits: " + value);
            }
            this.value = value;
        }

        public static explicit operator uint(UInt24 v)
        {
            return v.value;
        }

        /// <exception cref="OverflowException">The value is negative or does not fit in 24 bits.</exception>
        public static implicit operator UInt24(int v)
        {
            if (v < 0)
            {
                throw new OverflowException("UInt24 cannot be negative: " + v);
            }
            return new UInt24((uint)v);
        }

        public static bool operator ==(UInt24 a, UInt24 b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(UInt24 a, UInt24 b)
        {
            return a.value != b.value;
        }

        public UInt24 Clone()
        {
            return this;
        }

        public void Pack(IEndianBinaryWriter writer)
        {
            byte[] b = { (byte)(value >> 16), (byte)(value >> 8), (byte)value };
            if (writer.Endianness == Endianness.Little)
            {
                Array.Reverse(b);
            }
            writer.Write(b);
        }

        /// <summary>
        /// Reads 3 bytes in the reader's byte order.
        /// </summary>
        /// <exception cref="System.IO.EndOfStreamException">Fewer than 3 bytes were left.</exception>
        public static UInt24 StaticUnpack(IEndianBinaryReader reader)
        {
            byte[] b = reader.ReadBytes(3);
            if (b.Length != 3)
            {
                throw new System.IO.EndOfStreamException("Stream ended inside a 24-bit value");
            }
            if (reader.Endianness == Endianness.Little)
            {
                Array.Reverse(b);
            }
            return new UInt24(((uint)b[0] << 16) | ((uint)b[1] << 8) | b[2]);
        }

        public bool Equals(UInt24 other)
        {
            return value == other.value;
        }

        public override bool Equals(object obj)
        {
            return obj is UInt24 && Equals((UInt24)obj);
        }

        public override int GetHashCode()
        {
            return (int)value;
        }

        public int CompareTo(UInt24 other)
        {
            return value.CompareTo(other.value);
        }

        int IComparable.CompareTo(object obj)
        {
            if (!(obj is UInt24)) throw new ArgumentException("Object is not a UInt24");
            return CompareTo((UInt24)obj);
        }

        int IHasByteLength.IGetByteLength()
        {
            return 3;
        }

        public override string ToString()
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats the number as a uint would, so "X6" gives six hex digits.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return value.ToString(format, formatProvider);
        }
    }
}
