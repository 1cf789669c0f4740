/*
 * Byte leaf codes for the OssAliyunManagement branch. The values run 0 to 5, then jump to 11,
 * leaving 6 to 10 unused, and continue to 16. SetupStream, SendPacket and CloseStream sit together
 * at 11 to 13.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum OssAliyunManagementLeaf : byte
    {
        
        OssInitialization = 0,
        
        CreateBucket = 1,
        
        GetBucketAcl = 2,
        
        SetBucketAcl = 3,
        
        DeleteBucket = 4,
        
        GetObjectInformation = 5,
        
        SetupStream = 11,
        
        SendPacket = 12,
        
        CloseStream = 13,
        
        OssDeInitialization = 14,
        
        DeleteObject = 15,
        
        CreateJob = 16,
    }
}
