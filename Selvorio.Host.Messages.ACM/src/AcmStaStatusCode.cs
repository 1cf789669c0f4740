/*
 * Byte codes for station status: WifiOff is 0, WifiOn is 1, APJoined is 2 and APDisconnected is 3.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmStaStatusCode : byte
    {
        
        WifiOff = 0,
        
        WifiOn = 1,
        
        APJoined = 2,
        
        APDisconnected = 3,
    }
}
