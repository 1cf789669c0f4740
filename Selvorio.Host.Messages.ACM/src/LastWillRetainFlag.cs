/*
 * Byte flag for keeping the last-will message: LastMessageNotKeep is 0 and LastMessageKeep is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum LastWillRetainFlag : byte
    {
        
        LastMessageNotKeep = 0,
        
        LastMessageKeep = 1,
    }
}
