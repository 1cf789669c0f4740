/*
 * Names the two byte values of a bind option: Default is 0 and Dedicate is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBindOption : byte
    {
        
        Default = 0,
        
        Dedicate = 1,
    }
}
