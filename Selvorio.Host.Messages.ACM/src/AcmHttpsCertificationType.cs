/*
 * Byte codes naming which HTTPS certificate is meant: the CA certificate is 0 and the client
 * certificate is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmHttpsCertificationType : byte
    {
        
        CaCertification = 0,
        
        ClientCertificatioin = 1,
    }
}
