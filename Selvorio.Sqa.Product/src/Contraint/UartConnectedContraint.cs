using System.Collections.Generic;
using System.Linq;
using Selvorio.Host.HostLibs.PortMapAlx;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestEngine.TestResources;

namespace Selvorio.Sqa.Product.Contraint
{
    /// <summary>
    /// A module with at least the given number of ACM UARTs cabled to a serial port of the test PC.
    /// </summary>
    public class UartConnectedContraint : IConnectionConstraint
    {
        private readonly int count;

        /// <summary>
        /// The count is not checked. A count of 0 or less lets every TrDeviceModule pass, even one
        /// with no cabled UART.
        /// </summary>
        public UartConnectedContraint(int count)
        {
            this.count = count;
        }

        public string Description
        {
            get { return string.Format("Module with at least {0} ACM UART(s) connected to the test PC", count); }
        }

        public bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource)
        {
            if (!(resource is TrDeviceModule))
            {
                return false;
            }
            // A port counts only when its port-map entry is an ACM UART and it has at least one
            // hosted serial connection. Ports with other usages are never counted.
            int connected = ConnectionConstraints.GetPorts<TrPortSerial>(networkDump, resource)
                .Where(r => r.PortMapPort is AlxUartPort && ((AlxUartPort)r.PortMapPort).PortUsage == AlxPortType.Acm)
                .Count(r => ConnectionConstraints.GetConnections<TrPortHostedSerial>(networkDump, r).Any());
            return connected >= count;
        }

        public IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new()
        {
            return ConnectionConstraints.GetConnections<T>(networkDump, resource);
        }
    }
}
