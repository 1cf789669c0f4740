using System;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// A signed 24-bit number (-0x800000 to 0x7FFFFF).
    /// </summary>
    [Serializable]
    public struct Int24 : IEquatable<Int24>
    {
        public const int MaxValue = 0x7FFFFF;
        public const int MinValue = -0x800000;

        private readonly int value;

        /// <exception cref="OverflowException">The value does not fit in 24 bits.</exception>
        public Int24(int value)
        {
            // The range is checked only here. default(Int24) is 0, which is also in range, so
            // every instance holds a 24-bit value.
            if (value > MaxValue || value < MinValue)
            {
                throw new OverflowException("Value does not fit in 24 bits: " + value);
            }
            this.value = value;
        }

        public static explicit operator int(Int24 v)
        {
            // Widening to int never loses data.
            return v.value;
        }

        public bool Equals(Int24 other)
        {
            return value == other.value;
        }

        public override bool Equals(object obj)
        {
            return obj is Int24 && Equals((Int24)obj);
        }

        public override int GetHashCode()
        {
            return value;
        }

        public override string ToString()
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
