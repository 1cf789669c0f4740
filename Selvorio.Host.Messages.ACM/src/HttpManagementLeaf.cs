/*
 * Byte leaf codes 0 to 4 for the HttpManagement branch: GET, received packet indication, POST, TLS
 * certificate setting and TLS verify setting.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum HttpManagementLeaf : byte
    {
        
        HttpGet = 0,
        
        HttpReceivePacketIndication = 1,
        
        HttpPost = 2,
        
        HttpSetTlsCertification = 3,
        
        HttpSetTlsVerify = 4,
    }
}
