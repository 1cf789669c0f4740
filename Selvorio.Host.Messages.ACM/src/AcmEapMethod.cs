/*
 * Byte codes for the EAP method: Tls is 13 and Peap is 25, with 0 unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmEapMethod : byte
    {
        
        Tls = 13,
        
        Peap = 25,
    }
}
