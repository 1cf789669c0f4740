using System.Collections.Generic;
using System.Linq;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;

namespace Selvorio.Sqa.Product.Contraint
{
    /// <summary>
    /// A module in range of at least one third-party access point.
    /// </summary>
    public class ApConnectedConstraint : IConnectionConstraint
    {
        public string Description
        {
            get { return "Module connected to a third-party AP"; }
        }

        public bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource)
        {
            // Only a TrDeviceModule can pass. Anything else fails before the network dump is
            // searched, and one third-party AP connection is enough.
            return resource is TrDeviceModule && GetConnections<TrDevice3rdAp>(networkDump, resource).Any();
        }

        public IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new()
        {
            // This passes the call straight to ConnectionConstraints, so it finds the same
            // connections as the other constraints do.
            return ConnectionConstraints.GetConnections<T>(networkDump, resource);
        }
    }
}
