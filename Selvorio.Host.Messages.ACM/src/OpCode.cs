/*
 * Byte opcodes spaced by 16: Confirmation is 0, Indication 16, Request 32, Response 48 and
 * Reserved 64, so each value has its low four bits clear.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum OpCode : byte
    {
        
        Confirmation = 0,
        
        Indication = 16,
        
        Request = 32,
        
        Response = 48,
        
        Reserved = 64,
    }
}
