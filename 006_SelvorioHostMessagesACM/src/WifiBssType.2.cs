namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    /// <summary>
    /// Zero is Default, and Any has its own code, 3.
    /// </summary>
    public enum WifiBssType : byte
    {
        
        Default = 0,
        
        Infrastructure = 1,
        
        Adhoc = 2,
        
        Any = 3,
    }
}
