/*
 * Byte status for a CCP publish: SUCCESS is 0, NOAUTH is 1 and UNKNOWN is 8.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum CcpPublishStatus : byte
    {
        
        SUCCESS = 0,
        
        NOAUTH = 1,
        
        UNKNOWN = 8,
    }
}
