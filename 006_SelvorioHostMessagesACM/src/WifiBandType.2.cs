namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    /// <summary>
    /// Zero is Default; Band_5G has a lower code than Band_2_4G.
    /// </summary>
    public enum WifiBandType : byte
    {
        
        Default = 0,
        
        Band_5G = 1,
        
        Band_2_4G = 2,
    }
}
