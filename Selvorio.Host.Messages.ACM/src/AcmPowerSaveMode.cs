/*
 * Byte codes for the power-save setting: Disabled is 0 and Enabled is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmPowerSaveMode : byte
    {
        
        Disabled = 0,
        
        Enabled = 1,
    }
}
