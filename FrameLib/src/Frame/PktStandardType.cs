/*
 * Plain enumerations with no logic, naming packet layers, transport protocol numbers, a two-value
 * direction and IP versions.
 */
namespace FrameLib.Frame
{
    public enum PacketType
    {
        L2,
        L3,
        L4
    }

    public enum L4Protocol
    {
        Udp = 0x11,
        Tcp = 0x06,
        ipV4ProtocolRdp = 0x1b,
        ipV4ProtocolIgmp = 0x02
    }

    public enum Direction
    {
        Us,
        Ds
    }

    public enum IpVersion
    {
        Ipv4,
        Ipv6
    }
}
