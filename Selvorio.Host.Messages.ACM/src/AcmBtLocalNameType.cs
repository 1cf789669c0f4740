/*
 * Byte codes for the local name type, starting at 8: Shortened is 8 and Complete is 9, so a
 * zero-initialized field holds no named member.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmBtLocalNameType : byte
    {
        
        Shortened = 8,
        
        Complete = 9,
    }
}
