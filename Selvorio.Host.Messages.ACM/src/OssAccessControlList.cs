/*
 * Byte codes for bucket access levels: private is 0, public read is 1 and public read-write is 2.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum OssAccessControlList : byte
    {
        
        Acl_Private = 0,
        
        Acl_Public_Read = 1,
        
        Acl_Public_Read_Write = 2,
    }
}
