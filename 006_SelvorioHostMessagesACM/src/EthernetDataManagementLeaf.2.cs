namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    /// <summary>
    /// Only two leaves; the member name gives the direction of the data.
    /// </summary>
    public enum EthernetDataManagementLeaf : byte
    {
        
        SendDataToWifi = 0,
        
        SendDataToHost = 1,
    }
}
