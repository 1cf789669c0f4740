/*
 * Byte codes for socket kinds: TcpClient is 0, TcpServer is 1, TcpAcceptClient is 2 and Udp is 3.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmSocketType : byte
    {
        
        TcpClient = 0,
        
        TcpServer = 1,
        
        TcpAcceptClient = 2,
        
        Udp = 3,
    }
}
