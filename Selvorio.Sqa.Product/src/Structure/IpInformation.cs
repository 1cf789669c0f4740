using Utilities;

namespace Selvorio.Sqa.Product.Structure
{
    /// <summary>
    /// The module's IP configuration as it reports it. IpAddress is IpAddress.Default when it has
    /// none.
    /// </summary>
    public class IpInformation
    {
        public bool IsDhcp { get; set; }
        public IpAddress IpAddress { get; set; }
        public IpAddress SubnetMask { get; set; }
        public IpAddress Gateway { get; set; }
    }
}
