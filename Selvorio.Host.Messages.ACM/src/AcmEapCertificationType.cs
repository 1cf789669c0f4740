/*
 * Byte codes 0 to 3 selecting which EAP credential item is meant: CA, Client, PrivateKey or
 * PrivateKeyPassword.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmEapCertificationType : byte
    {
        
        CA = 0,
        
        Client = 1,
        
        PrivateKey = 2,
        
        PrivateKeyPassword = 3,
    }
}
