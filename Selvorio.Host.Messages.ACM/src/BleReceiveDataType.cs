/*
 * Byte codes 0 to 7 tagging received BLE data by kind: NoType, discovery, read, write, execute
 * write, configure, notification and indication.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleReceiveDataType : byte
    {
        
        NoType = 0,
        
        DiscoveryType = 1,
        
        ReadType = 2,
        
        WriteType = 3,
        
        ExecuteWriteType = 4,
        
        ConfigureType = 5,
        
        NotificationType = 6,
        
        IndicationType = 7,
    }
}
