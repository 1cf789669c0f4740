/*
 * Byte codes 0 to 6 for SSL credential items. Codes 0 to 3 carry the same names as in
 * AcmEapCertificationType, and codes 4 to 6 add the server certificate, the server key and the
 * server key password.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmSslCertificationType : byte
    {
        
        CA = 0,
        
        Client = 1,
        
        PrivateKey = 2,
        
        PrivateKeyPassword = 3,
        
        ServerCertification = 4,
        
        ServerPrivateKey = 5,
        
        ServerPrivateKeyPasswrod = 6,
    }
}
