/*
 * Byte codes for the checksum setting: None is 0, Header is 1 and Full is 2.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmChecksumType : byte
    {
        
        None = 0,
        
        Header = 1,
        
        Full = 2,
    }
}
