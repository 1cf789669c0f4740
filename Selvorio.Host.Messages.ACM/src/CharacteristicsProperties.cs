/*
 * Bit flags in one byte for characteristic properties, one bit per member from Broadcast (1) to
 * ExtendedProperties (128). Combine them with bitwise OR; for example, Read | Notify is 2 + 16 =
 * 18.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    [System.FlagsAttribute()]
    public enum CharacteristicsProperties : byte
    {
        
        None = 0,
        
        Broadcast = 1,
        
        Read = 2,
        
        WriteNoResponse = 4,
        
        Write = 8,
        
        Notify = 16,
        
        Indicate = 32,
        
        Authenticate = 64,
        
        ExtendedProperties = 128,
    }
}
