namespace Utilities
{
    /// <summary>
    /// Well-known IPv6 addresses; each property returns a new instance.
    /// </summary>
    public class Ipv6AddressFactory
    {
        /// <summary>
        /// ff02::1, the link-local all-nodes group.
        /// </summary>
        public Ipv6Address AllHosts
        {
            get { return new Ipv6Address(0xFF02000000000000, 0x1); }
        }

        /// <summary>
        /// ff02::16, the link-local group of MLDv2-capable routers.
        /// </summary>
        public Ipv6Address Mld
        {
            get { return new Ipv6Address(0xFF02000000000000, 0x16); }
        }

        /// <summary>
        /// ::
        /// </summary>
        public Ipv6Address Unspecified
        {
            get { return new Ipv6Address(); }
        }
    }
}
