/*
 * Byte codes for a Bluetooth scan mode: General is 1 and Limited is 2, leaving 0 unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBtScanMode : byte
    {
        
        General = 1,
        
        Limited = 2,
    }
}
