/*
 * Byte codes for the TCP connection state: Disconnected is 0 and Connected is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmTcpStatus : byte
    {
        
        Disconnected = 0,
        
        Connected = 1,
    }
}
