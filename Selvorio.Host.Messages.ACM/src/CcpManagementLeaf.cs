/*
 * Byte leaf codes for the CcpManagement branch. The values 0, 2 and 6 have no member, so the codes
 * run 1, 3 to 5, and 7 to 9.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum CcpManagementLeaf : byte
    {
        
        CcpClientStart = 1,
        
        SendPublishPacket = 3,
        
        ReceivePublishPacketIndication = 4,
        
        SendRpcRequestPacket = 5,
        
        ReceiveRrpcRequestIndication = 7,
        
        SendRrpcResponse = 8,
        
        AliyunConnectionStatusIndication = 9,
    }
}
