/*
 * Byte codes for BLE binding: Bind is 0 and UnBind is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleBindMode : byte
    {
        
        Bind = 0,
        
        UnBind = 1,
    }
}
