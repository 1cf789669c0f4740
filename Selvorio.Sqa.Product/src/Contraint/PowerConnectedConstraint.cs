using System.Collections.Generic;
using System.Linq;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;

namespace Selvorio.Sqa.Product.Contraint
{
    /// <summary>
    /// A module whose supply is on a Selvorio power relay output.
    /// </summary>
    public class PowerConnectedConstraint : IConnectionConstraint
    {
        public string Description
        {
            get { return "Module powered through a Selvorio power relay"; }
        }

        public bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource)
        {
            // Only a TrDeviceModule can pass. Anything else fails before the dump is searched, and
            // one connected power relay port is enough.
            return resource is TrDeviceModule && GetConnections<TrPortSelvorioPowerRelay>(networkDump, resource).Any();
        }

        public IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new()
        {
            // This passes the call straight to ConnectionConstraints, so it finds the same
            // connections as the other constraints do.
            return ConnectionConstraints.GetConnections<T>(networkDump, resource);
        }
    }
}
