/*
 * Byte-backed codes naming each message branch. Values run 0 to 7 and then 9, with CcpManagement
 * at 128 and OssAliyunManagement at 129.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBranch : byte
    {
        
        ConfirmationMessage = 0,
        
        SystemManagement = 1,
        
        WifiManagement = 2,
        
        NetworkManagement = 3,
        
        BluetoothManagement = 4,
        
        BluetoothLowEnergyManagement = 5,
        
        EthernetDataManagement = 6,
        
        HttpManagement = 7,
        
        CcpManagement = 128,
        
        OssAliyunManagement = 129,
        
        /// <summary>
        /// Declared last but numbered 9, so declaration order does not follow numeric order, and no
        /// member has the value 8.
        /// </summary>
        MqttManagement = 9,
    }
}
