using Utilities;

namespace Selvorio.Sqa.Product.Structure
{
    /// <summary>
    /// Settings of the module's soft AP: SSID, security and password, channel, and the AP's own
    /// IP address, mask and gateway.
    /// </summary>
    public class SoftApConfigParam
    {
        public string Ssid { get; set; }
        public WifiSecurity Security { get; set; }
        public string Password { get; set; }
        public byte Channel { get; set; }
        public IpAddress IpAddress { get; set; }
        public IpAddress SubnetMask { get; set; }
        public IpAddress Gateway { get; set; }
    }
}
