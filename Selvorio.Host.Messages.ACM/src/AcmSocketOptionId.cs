/*
 * Byte identifiers 0 to 5 for socket options: IP type of service, TTL, TCP no-delay, multicast
 * TTL, and adding or dropping multicast membership.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmSocketOptionId : byte
    {
        
        IpTos = 0,
        
        IpTtl = 1,
        
        TcpNoDelay = 2,
        
        IpMulticastTtl = 3,
        
        IpAddMembership = 4,
        
        IpDropMembership = 5,
    }
}
