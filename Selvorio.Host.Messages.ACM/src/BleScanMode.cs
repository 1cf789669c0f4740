/*
 * Byte codes for the BLE scan mode: Low is 1 and High is 2, leaving 0 unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleScanMode : byte
    {
        
        Low = 1,
        
        High = 2,
    }
}
