/*
 * Byte tags for BLE scan entries: BDAddress is 0, the short and complete advertised names are 8
 * and 9 (the same values AcmBtLocalNameType uses), Rssi is 10 and service data is 22.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleScanStructureType : byte
    {
        
        BDAddress = 0,
        
        AdvNameForShort = 8,
        
        AdvNameComplete = 9,
        
        AdvRssi = 10,
        
        AdvServericeData = 22,
    }
}
