namespace Utilities
{
    /// <summary>
    /// The Internet checksum of RFC 1071, as used in the IPv4 header.
    /// </summary>
    public static class IPV4HeaderCheckSum
    {
        /// <summary>
        /// Adds the data as big-endian 16-bit words (an odd last byte is padded with a zero byte)
        /// in ones-complement arithmetic and returns the complement of the sum. A header whose
        /// checksum field holds the right value sums to 0.
        /// </summary>
        public static ushort CalculateIpV4HeaderChecksum(byte[] data)
        {
            return (ushort)~Fold(Sum(0, data));
        }

        /// <summary>
        /// Adds the bytes to a running 32-bit sum of 16-bit words, without folding.
        /// </summary>
        internal static uint Sum(uint sum, byte[] data)
        {
            int i = 0;
            for (; i + 1 < data.Length; i += 2)
            {
                sum += (uint)((data[i] << 8) | data[i + 1]);
                // Fold early so a long buffer cannot overflow the 32-bit sum.
                if ((sum & 0x80000000) != 0) sum = (sum & 0xFFFF) + (sum >> 16);
            }
            if (i < data.Length)
            {
                sum += (uint)(data[i] << 8);
            }
            return sum;
        }

        /// <summary>
        /// Adds the carries back in until the sum fits in 16 bits.
        /// </summary>
        internal static ushort Fold(uint sum)
        {
            while ((sum >> 16) != 0)
            {
                sum = (sum & 0xFFFF) + (sum >> 16);
            }
            return (ushort)sum;
        }
    }
}
