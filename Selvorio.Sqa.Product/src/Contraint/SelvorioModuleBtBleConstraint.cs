using System.Collections.Generic;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;
using Utilities;

namespace Selvorio.Sqa.Product.Contraint
{
    /// <summary>
    /// A module with the given Bluetooth radios; BlueToothType.Both asks for BT and BLE.
    /// </summary>
    public class SelvorioModuleBtBleConstraint : IConnectionConstraint
    {
        private readonly BlueToothType type;

        public SelvorioModuleBtBleConstraint(BlueToothType type)
        {
            this.type = type;
        }

        public string Description
        {
            get { return "Module with Bluetooth " + type; }
        }

        public bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource)
        {
            TrDeviceModule module = resource as TrDeviceModule;
            // A module with no device, or with BlueTooth unset, fails every type, not just some.
            if (module == null || module.Device == null || module.Device.BlueTooth == null)
            {
                return false;
            }
            // This is a flag test, so every requested bit must be set. For example, Both passes
            // only a module that reports both BT and BLE, while a BLE-only request also passes a
            // module that has both.
            return (module.Device.BlueTooth.Value & type) == type;
        }

        public IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new()
        {
            return ConnectionConstraints.GetConnections<T>(networkDump, resource);
        }
    }
}
