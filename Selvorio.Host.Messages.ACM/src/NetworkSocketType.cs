/*
 * Byte codes with Udp as 0 and Tcp as 1. This numbering differs from AcmSocketType, where Udp is
 * 3.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum NetworkSocketType : byte
    {
        
        Udp = 0,
        
        Tcp = 1,
    }
}
