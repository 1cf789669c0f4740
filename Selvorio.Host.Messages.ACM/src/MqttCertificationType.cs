/*
 * Byte codes choosing the CA certificate (0) or the client certificate (1) for MQTT.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum MqttCertificationType : byte
    {
        
        CACertification = 0,
        
        ClientCertification = 1,
    }
}
