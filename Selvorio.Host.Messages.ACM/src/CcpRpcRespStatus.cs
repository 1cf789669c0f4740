/*
 * Backed by uint rather than byte, because FORBIDDEN (403) and NOTFOUND (404) exceed the byte
 * range.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum CcpRpcRespStatus : uint
    {
        
        INTERNAL_ERROR = 9,
        
        SUCCESS = 200,
        
        FORBIDDEN = 403,
        
        NOTFOUND = 404,
    }
}
