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
}
namespace Selvorio.Utils.Internal.PortMap.Comtrol {
    public class ComtrolSerialPort : IPortMapHostedSerialPort {
        public ComtrolDevice Device { get; private set; }
        public ushort TcpPortNumber { get; private set; }

        public ComtrolSerialAddr Address {
            get {
                // A new address value is built on every read from the device's current Ip, so it
                // follows changes to Device.Ip and reads Device without a null check.
                return new ComtrolSerialAddr(Device.Ip, TcpPortNumber);
            }
        }

        string IPortMapObject.Name {
            get {
                // The display name shows only the TCP port number, so ports on different devices
                // can share a name.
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
                // A hosted serial line is exclusive, so each port takes at most one connection.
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

        /// <summary>
        /// Neither argument is checked; a null device fails only when Address is read.
        /// </summary>
        public ComtrolSerialPort(ComtrolDevice device, ushort portNumber) {
            Device = device;
            TcpPortNumber = portNumber;
        }

        /// <summary>
        /// The hosted serial address is the Comtrol address, the device Ip paired with the TCP
        /// port.
        /// </summary>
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
        public static string[] Emails {
            get {
                // A fresh array is built on each read, so callers may change it without affecting
                // later reads.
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
        /// <summary>
        /// Comtrol is kept apart from Ethernet, though both use TCP sockets.
        /// </summary>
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
