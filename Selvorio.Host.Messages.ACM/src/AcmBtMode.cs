/*
 * Byte codes for the Bluetooth mode: Slave is 0, Master is 1 and Hybrid is 2.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBtMode : byte
    {
        
        Slave = 0,
        
        Master = 1,
        
        Hybrid = 2,
    }
}
