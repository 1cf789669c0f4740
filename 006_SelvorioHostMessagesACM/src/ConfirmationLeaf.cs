namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    /// <summary>
    /// Zero is ValidMessage, so an unset confirmation leaf reads as valid.
    /// </summary>
    public enum ConfirmationLeaf : byte
    {
        
        ValidMessage = 0,
        
        InvalidMessage = 1,
        
        UnsupportedMessage = 2,
    }
}
