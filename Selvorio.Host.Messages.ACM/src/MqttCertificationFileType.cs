/*
 * Byte codes for MQTT certificate formats: Crt is 0, Der is 1 and Pem is 2. These are the same
 * values AcmCertificationFileType uses before its P12.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum MqttCertificationFileType : byte
    {
        
        Crt = 0,
        
        Der = 1,
        
        Pem = 2,
    }
}
