/*
 * Byte codes for client events: Join is 1 and Leave is 2, with 0 unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmWifiClientEvent : byte
    {
        
        Join = 1,
        
        Leave = 2,
    }
}
