/*
 * Byte codes for a Bluetooth connection state: Disconnected is 0 and Connected is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBtConnectionStatus : byte
    {
        
        Disconnected = 0,
        
        Connected = 1,
    }
}
