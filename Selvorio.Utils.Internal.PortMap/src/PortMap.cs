/*
 * Keeps a bench's map of devices, their ports and the connections between ports, and tells each
 * device's provider when these change. At construction the map searches the given assemblies by
 * reflection, creates every qualifying initializer and keeps the providers it returns. AddDevice
 * asks a provider for a new device and records which provider made it. Connect and Disconnect then
 * use that record to find whom to notify. RemoveDevice drops the device's connections before the
 * device. The file also holds a serial port reached through a TCP port of a network device, two
 * exception types and two enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.IO.Ports;
using System.Net.Sockets;

using Selvorio.Comm.SerialPort;

namespace Selvorio.Utils.Internal.PortMap {
	public class PortMapException : Utilities.SelvorioException {
        public PortMapException(string messageFormat, params object[] messageArguments)
			: base(messageFormat, messageArguments) {
		}
	}

    /// <summary>
    /// The bench port map: the devices made by the registered providers, their ports, and the
    /// connections between ports. Providers are found in assemblies marked with
    /// PortMapAssemblyAttribute, through each IPortMapInitializer they hold.
    /// </summary>
    public class PortMap {
        /// <summary>
        /// Filled once in the constructor; no other member of this class changes it.
        /// </summary>
        private readonly List<IPortMapDeviceProvider> providers;
        private readonly List<IPortMapDevice> devices = new List<IPortMapDevice>();
        // The provider that made each device; IPortMapDevice.Provider may build a new object on
        // every read, so the map keeps the registered one.
        private readonly Dictionary<IPortMapDevice, IPortMapDeviceProvider> deviceProviders = new Dictionary<IPortMapDevice, IPortMapDeviceProvider>();
        /// <summary>
        /// Each connection is stored once, in the order given to Connect; lookups and removal match
        /// either order.
        /// </summary>
        private readonly List<Utilities.Pair<IPortMapPort, IPortMapPort>> connections = new List<Utilities.Pair<IPortMapPort, IPortMapPort>>();

        /// <summary>
        /// These three properties hand out the live collections, so callers see later additions and
        /// removals.
        /// </summary>
        public IEnumerable<IPortMapDeviceProvider> Providers { get { return providers; } }
        public IEnumerable<IPortMapDevice> Devices { get { return devices; } }
        public IEnumerable<Utilities.Pair<IPortMapPort, IPortMapPort>> Connections { get { return connections; } }

        /// <summary>
        /// Takes the providers registered in the assemblies already loaded in this domain.
        /// </summary>
        public PortMap()
            : this(AppDomain.CurrentDomain.GetAssemblies()) {
        }

        public PortMap(IEnumerable<Assembly> assemblies) {
            // ToList runs the lazy search exactly once, so each initializer is created once per
            // map; without it every enumeration of Providers would create initializers again.
            providers = FindProviders(assemblies).ToList();
        }

        /// <summary>
        /// Only assemblies marked with PortMapAssemblyAttribute are searched; every public
        /// IPortMapInitializer with a parameterless constructor in them gives its providers.
        /// </summary>
        private static IEnumerable<IPortMapDeviceProvider> FindProviders(IEnumerable<Assembly> assemblies) {
            // Distinct keeps an assembly passed twice from yielding its providers twice.
            foreach (Assembly assembly in assemblies.Distinct()) {
                // Passing false means only an attribute placed on the assembly itself counts.
                if (!assembly.IsDefined(typeof(PortMapAssemblyAttribute), false)) {
                    continue;
                }
                foreach (Type type in assembly.GetExportedTypes()) {
                    // GetExportedTypes yields only public types, and IsAbstract also rules out
                    // interfaces; a type needs a public parameterless constructor for Activator to
                    // build it.
                    if (type.IsAbstract || !typeof(IPortMapInitializer).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) {
                        continue;
                    }
                    // An exception thrown by an initializer's constructor reaches the caller
                    // wrapped in a TargetInvocationException and, because of the ToList above,
                    // fails construction of the whole map.
                    foreach (IPortMapDeviceProvider provider in ((IPortMapInitializer)Activator.CreateInstance(type)).GetProviders()) {
                        yield return provider;
                    }
                }
            }
        }

        public IPortMapDeviceProvider GetProvider(string deviceClass) {
            // DeviceClass is compared exactly and is case-sensitive; when several providers share
            // a class, the one found first in assembly order wins.
            IPortMapDeviceProvider provider = providers.FirstOrDefault(p => p.DeviceClass == deviceClass);
            if (provider == null) {
                throw new PortMapException("No provider registered for device class '{0}'", deviceClass);
            }
            return provider;
        }

        public IPortMapDevice AddDevice(string deviceClass) {
            return AddDevice(GetProvider(deviceClass));
        }

        public IPortMapDevice AddDevice(IPortMapDeviceProvider provider) {
            // The device is listed and linked to its provider before OnDeviceAdded runs, so the
            // map already holds it during that call.
            IPortMapDevice device = provider.CreateDevice();
            devices.Add(device);
            deviceProviders[device] = provider;
            provider.OnDeviceAdded(device);
            return device;
        }

        /// <summary>
        /// The device's connections are removed first, so its provider sees them go before the
        /// device.
        /// </summary>
        public void RemoveDevice(IPortMapDevice device) {
            if (!devices.Contains(device)) {
                throw new PortMapException("Device '{0}' is not in the port map", device.Name);
            }
            // ToList takes a snapshot, because Disconnect removes entries from connections and
            // changing the list while enumerating it would throw InvalidOperationException.
            foreach (var connection in connections.Where(c => c.First.Device == device || c.Second.Device == device).ToList()) {
                Disconnect(connection.First, connection.Second);
            }
            devices.Remove(device);
            // The provider is read before the entry is removed; reading it afterwards would throw
            // KeyNotFoundException.
            IPortMapDeviceProvider provider = deviceProviders[device];
            deviceProviders.Remove(device);
            provider.OnDeviceRemoved(device);
        }

        public IEnumerable<IPortMapPort> GetConnectedPorts(IPortMapPort port) {
            // Returns the far end of every connection touching the port: first those stored with
            // it as First, then those with it as Second. For stored pairs (A,B) and (C,A), port A
            // gives B, then C, as a snapshot list.
            return connections.Where(c => c.First == port).Select(c => c.Second)
                .Concat(connections.Where(c => c.Second == port).Select(c => c.First)).ToList();
        }

        /// <summary>
        /// Both ports must be on devices of this map, of the same connection type, and free unless
        /// they allow several connections. The providers of both devices are told (once if it is the
        /// same provider).
        /// </summary>
        public void Connect(IPortMapPort a, IPortMapPort b) {
            // Both ports are checked first, so ProvidersOf below always finds their devices in
            // deviceProviders.
            CheckPortInMap(a);
            CheckPortInMap(b);
            if (a == b) {
                throw new PortMapException("Cannot connect port '{0}' to itself", a.Name);
            }
            if (a.ConnectionType != b.ConnectionType) {
                throw new PortMapException("Cannot connect a {0} port to a {1} port", a.ConnectionType, b.ConnectionType);
            }
            // GetConnectedPorts looks at both ends, so a pair stored as (b,a) also counts as
            // already connected.
            if (GetConnectedPorts(a).Contains(b)) {
                throw new PortMapException("Ports '{0}' and '{1}' are already connected", a.Name, b.Name);
            }
            // Example: a allows several connections and b does not, and b is already joined to c.
            // Then the check on b throws and nothing is added.
            foreach (IPortMapPort port in new[] { a, b }) {
                if (!port.AllowsMultipleConnections && GetConnectedPorts(port).Any()) {
                    throw new PortMapException("Port '{0}' of '{1}' is already connected", port.Name, port.Device.Name);
                }
            }
            connections.Add(new Utilities.Pair<IPortMapPort, IPortMapPort>(a, b));
            // The connection is added before providers are told, so it is visible to them during
            // the callbacks.
            foreach (IPortMapDeviceProvider provider in ProvidersOf(a, b)) {
                provider.OnConnectionAdded(a, b);
            }
        }

        public void Disconnect(IPortMapPort a, IPortMapPort b) {
            // Because either order matches, Disconnect(b,a) removes a pair made by Connect(a,b);
            // providers still receive the ports in the caller's order.
            var connection = connections.FirstOrDefault(c => (c.First == a && c.Second == b) || (c.First == b && c.Second == a));
            if (connection == null) {
                throw new PortMapException("Ports '{0}' and '{1}' are not connected", a.Name, b.Name);
            }
            connections.Remove(connection);
            foreach (IPortMapDeviceProvider provider in ProvidersOf(a, b)) {
                provider.OnConnectionRemoved(a, b);
            }
        }

        private void CheckPortInMap(IPortMapPort port) {
            // A port whose Device is in the map but which that device's Ports does not list is
            // rejected too.
            if (!devices.Contains(port.Device) || !port.Device.Ports.Contains(port)) {
                throw new PortMapException("Port '{0}' is not on a device of the port map", port.Name);
            }
        }

        private IEnumerable<IPortMapDeviceProvider> ProvidersOf(IPortMapPort a, IPortMapPort b) {
            // Distinct makes a single call when both devices share a provider; a's provider is
            // told first.
            return new[] { deviceProviders[a.Device], deviceProviders[b.Device] }.Distinct();
        }
    }
}
namespace Selvorio.Utils.Internal.PortMap.Comtrol {
    /// <summary>
    /// A serial port reached through a TCP port of a network device. It is always of serial type,
    /// takes one connection and has no settings.
    /// </summary>
    public class ComtrolSerialPort : IPortMapHostedSerialPort {
        public ComtrolDevice Device { get; private set; }
        public ushort TcpPortNumber { get; private set; }

        /// <summary>
        /// Built anew on every read from the device's current Ip and this port number.
        /// </summary>
        public ComtrolSerialAddr Address {
            get {
                return new ComtrolSerialAddr(Device.Ip, TcpPortNumber);
            }
        }

        /// <summary>
        /// Name is derived from the TCP port; port number 4001 gives "Port 4001".
        /// </summary>
        string IPortMapObject.Name {
            get {
                return string.Format("Port {0}", TcpPortNumber);
            }
        }

        PortMapConnectionType IPortMapPort.ConnectionType {
            get {
                return PortMapConnectionType.Serial;
            }
        }

        bool IPortMapPort.AllowsMultipleConnections {
            get {
                return false;
            }
        }

        IPortMapDevice IPortMapPort.Device {
            get {
                return Device;
            }
        }

        bool IPortMapPort.HasSettings {
            get {
                return false;
            }
        }

        public ComtrolSerialPort(ComtrolDevice device, ushort portNumber) {
            Device = device;
            TcpPortNumber = portNumber;
        }

        SerialPortAddr IPortMapHostedSerialPort.GetSerialPortAddress() {
            return Address;
        }
    }
}
namespace Selvorio.Utils.Internal {
    public class SerialListenerOutputNotFoundException : Utilities.SelvorioException {
        public SerialListenerOutputNotFoundException(string message) : base(message) { }
    }

    public static class ToolWatchers {
        /// <summary>
        /// A new array is built on every read, so changes to the array one caller gets do not reach
        /// any other caller.
        /// </summary>
        public static string[] Emails {
            get {
                return new string[] {
                    "watcher.one@company.example",
                    "watcher.two@company.example",
                    "watcher.three@company.example",
                    "watcher.four@company.example"
                };
            }
        }
    }

    /// <summary>
    /// Serial = directly attached to RS232 or USB; Ethernet = non-Comtrol TCP socket; Comtrol = Comtrol specifically
    /// </summary>
    public enum ConnectionType {
        Serial,
        Ethernet,
        Comtrol,
        Telnet,
        UsbDongle,
    }

    /// <summary>
    /// Epon = External Epon; User = User (optical) side.
    /// </summary>
    public enum PortType {
        Epon,
        User,
    }
}
