/*
 * Byte codes for the Wi-Fi interface: Station is 0, Ap is 1, P2p is 2 and NoInterface is 3.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmWifiInterface : byte
    {
        
        Station = 0,
        
        Ap = 1,
        
        P2p = 2,
        
        NoInterface = 3,
    }
}
