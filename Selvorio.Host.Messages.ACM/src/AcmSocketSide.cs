/*
 * Byte codes picking the local end (0) or the remote end (1) of a socket.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmSocketSide : byte
    {
        
        Local = 0,
        
        Remote = 1,
    }
}
