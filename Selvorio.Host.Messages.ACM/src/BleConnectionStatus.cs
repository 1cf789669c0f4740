/*
 * Byte codes for the BLE connection state, with the same numbering as AcmBtConnectionStatus:
 * Disconnected is 0 and Connected is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleConnectionStatus : byte
    {
        
        Disconnected = 0,
        
        Connected = 1,
    }
}
