namespace Utilities
{
    /// <summary>
    /// The checksum of upper-layer data carried over IPv6 (ICMPv6, UDP, TCP): the RFC 1071 sum
    /// over the IPv6 pseudo-header (RFC 8200 section 8.1) followed by the data.
    /// </summary>
    public static class IpV6HeaderChecksum
    {
        /// <summary>
        /// The pseudo-header is the source and destination addresses, the upper-layer length as
        /// 32 bits, three zero bytes and the next-header value.
        /// </summary>
        public static ushort Calculate(Ipv6Address source, Ipv6Address destination, ushort length, byte nextHeader, byte[] data)
        {
            uint sum = IPV4HeaderCheckSum.Sum(0, source.ToArray());
            sum = IPV4HeaderCheckSum.Sum(sum, destination.ToArray());
            sum = IPV4HeaderCheckSum.Sum(sum, new byte[] { 0, 0, (byte)(length >> 8), (byte)length, 0, 0, 0, nextHeader });
            sum = IPV4HeaderCheckSum.Sum(sum, data);
            return (ushort)~IPV4HeaderCheckSum.Fold(sum);
        }
    }
}
