/*
 * Byte codes for the log level, numbered 0 to 3 in the order None, Error, Info, Debug.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmLogLevel : byte
    {
        
        None = 0,
        
        Error = 1,
        
        Info = 2,
        
        Debug = 3,
    }
}
