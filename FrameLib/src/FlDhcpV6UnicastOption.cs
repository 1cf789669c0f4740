/*
 * Models the unicast option, whose body is one IPv6 server address. The length is fixed at 16, so
 * FillDynamicFields is empty. Pack and Unpack delegate the address bytes to Ipv6Address.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6UnicastOption : FlDhcpV6OptionBase
    {
        public Ipv6Address ServerAddress { get; set; }

        public FlDhcpV6UnicastOption()
            : this(new Ipv6Address()) { }

        public FlDhcpV6UnicastOption(Ipv6Address newAddr)
        {
            OptionCode = FlDhcpV6OptCodes.Unicast;
            // 16 is the byte size of an IPv6 address.
            OptionLength = 16;
            ServerAddress = newAddr;
        }

        public FlDhcpV6UnicastOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            ServerAddress.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            ServerAddress = new Ipv6Address(b);
        }

        public override void FillDynamicFields() { }
    }
}
