/*
 * Byte codes for the BLE role: SlaveOnly is 0 and MasterSlave is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleRole : byte
    {
        
        SlaveOnly = 0,
        
        MasterSlave = 1,
    }
}
