/*
 * Byte codes for the flow control type: Software is 0 and Hardware is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmFlowControlType : byte
    {
        
        Software = 0,
        
        Hardware = 1,
    }
}
