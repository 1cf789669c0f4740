/*
 * Byte codes for the soft AP hidden setting: Disable is 0 and Enable is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmSoftApHidden : byte
    {
        
        Disable = 0,
        
        Enable = 1,
    }
}
