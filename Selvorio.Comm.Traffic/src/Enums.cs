/*
 * Plain enumerations for protocol layers, protocol IDs, session states and PPPoE variants; each
 * starts at an explicit zero and counts up implicitly.
 */
namespace Selvorio.Comm.Traffic
{
public enum ProtocolName
{
    Ethernet = 0, 
    Ipv4, 
    Udp, 
    PppoeSession, 
    Ppp, 
}

public enum ProtocolId
{
    PPP_PROTOCOL_ID_IPV6 = 0, 
    PPP_PROTOCOL_ID_IPV4, 
    PPP_PROTOCOL_ID_MPLS, 
}

public enum SessionState
{ 
    NONE = 0, 
    IDLE, 
    CONNECTING, 
    CONNECTING_FAILED, 
    CONNECTED, 
    DISCONNECTING, 
}

public enum PPPoEProtocol
{
    UNDEFINED = 0,
    PPPOPOS,
    PPPOE,
    PPPOEVLAN,
    PPPOESVLAN,
    PPPOL2TPV2, 
}
}
