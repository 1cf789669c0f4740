/*
 * A power-type port a device can carry. It takes a single connection, has no settings and is
 * always named "Power".
 */
using Utilities;
using Selvorio.Utils;
using Selvorio.Utils.Internal;
using Selvorio.Comm.SerialPort;

namespace Selvorio.Utils.Internal.PortMap {
    public class PowerPort : IPortMapPort {
        public IPortMapDevice Device { get; private set; }

        public PortMapConnectionType ConnectionType {
            get {
                return PortMapConnectionType.Power;
            }
        }
        
		public bool AllowsMultipleConnections {
            get {
                return false;
            }
        }

        public string Name {
            get {
                return "Power";
            }
        }

        public bool HasSettings {
            get {
                return false;
            }
        }

        /// <summary>
        /// The owning device is set once here; the constructor does not add the port to that
        /// device's Ports.
        /// </summary>
        public PowerPort(IPortMapDevice device) {
            Device = device;
        }
    }
}
