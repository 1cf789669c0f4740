/*
 * Byte codes for a DHCP setting: Disabled is 0 and Enabled is 1.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmDhcpStatus : byte
    {
        
        Disabled = 0,
        
        Enabled = 1,
    }
}
