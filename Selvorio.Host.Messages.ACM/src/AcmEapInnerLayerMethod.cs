/*
 * Byte codes for the EAP inner method: Gtc is 6 and MsChapV2 is 26, with 0 unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmEapInnerLayerMethod : byte
    {
        
        Gtc = 6,
        
        MsChapV2 = 26,
    }
}
