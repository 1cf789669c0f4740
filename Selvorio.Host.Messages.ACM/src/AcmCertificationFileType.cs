/*
 * Byte codes 0 to 3 for certificate file formats: Crt, Der, Pem and P12.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmCertificationFileType : byte
    {
        
        Crt = 0,
        
        Der = 1,
        
        Pem = 2,
        
        P12 = 3,
    }
}
