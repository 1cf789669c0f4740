/*
 * Byte leaf codes 0 to 7 for the MqttManagement branch. MqttSetTLSCertification is declared before
 * the two indications but holds 7, after their 5 and 6.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum MqttManagementLeaf : byte
    {
        
        MqttConnect = 0,
        
        MqttDisconnect = 1,
        
        MqttSubscribe = 2,
        
        MqttUnsubscribe = 3,
        
        MqttPublish = 4,
        
        MqttSetTLSCertification = 7,
        
        Mqttreceivemessageindication = 5,
        
        Mqttdisconnectindication = 6,
    }
}
