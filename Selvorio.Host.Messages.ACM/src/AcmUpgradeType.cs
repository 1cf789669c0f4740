/*
 * Byte codes 0 to 3 naming the upgrade path: Uart, Wifi, Bt or Ble.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmUpgradeType : byte
    {
        
        Uart = 0,
        
        Wifi = 1,
        
        Bt = 2,
        
        Ble = 3,
    }
}
