/*
 * Frame of a TCP header plus an optional payload frame. FillDynamicFields fills the payload first,
 * then gives the TCP layer the parent's IPv4 or IPv6 layer and the payload list, so the payload is
 * settled before the TCP fields that depend on it. Unpack reads only the TCP header and never
 * builds a payload.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameTcp : FlFrameBase
    {
        public FlLayerTcp Tcp
        {
            get { return layer as FlLayerTcp; }
        }

        public FlFrameTcp() : base()
        {
            layer = new FlLayerTcp();
        }

        public FlFrameTcp(FlLayerTcp tcpLayer)
            : base()
        {
            layer = tcpLayer;
        }

        public FlFrameTcp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            string st;

            if (Payload != null)
                st = Payload.ToString();
            else
                st = "";

            return Tcp.ToString() + "\n" + st;
        }

        public override void FillDynamicFields()
        {
            if(Payload != null)
                Payload.FillDynamicFields();

            // With a parent that is neither IPv4 nor IPv6, or no parent at all, the TCP layer's
            // dynamic fields are not filled.
            if (Parent is FlFrameIpv4)
                Tcp.FillDynamicFields(((FlFrameIpv4) Parent).Ipv4, GetPayloads());
            else if (Parent is FlFrameIpv6)
                Tcp.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6, GetPayloads());
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            Tcp.Pack(b);

            if (Payload != null)
                Payload.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Tcp.Unpack(b);
        }
    }
}
