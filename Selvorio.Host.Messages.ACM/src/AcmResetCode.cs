/*
 * Byte reset codes: PowerOn is 0, External is 1 and Internal is 2.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmResetCode : byte
    {
        
        PowerOn = 0,
        
        External = 1,
        
        Internal = 2,
    }
}
