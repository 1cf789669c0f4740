/*
 * Byte status codes 0 to 10 for an RRPC response, with RESPONSE_SUCCESS at 0. INTERNAL_ERROR is 7
 * here but 9 in CcpRpcRespStatus, so the two enums cannot be cast into each other by value.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum CcpRrpcRespStatus : byte
    {
        
        RESPONSE_SUCCESS = 0,
        
        ERROR_VERSION = 1,
        
        AUTH_FAILED = 2,
        
        EXPIRED_CERT = 3,
        
        INVALID_TOKEN = 4,
        
        UNSAFE_DATA = 5,
        
        EXPIRED_TOKEN = 6,
        
        INTERNAL_ERROR = 7,
        
        ERROR_PACKNAME = 8,
        
        RPC_FAILED = 9,
        
        ERROR_SID = 10,
    }
}
