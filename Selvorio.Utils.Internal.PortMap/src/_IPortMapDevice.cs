/*
 * Contracts the port map works with. Initializers hand out providers, and providers create
 * devices. A device exposes ports and a manager, whose procedures act on a device within a given
 * map. Providers are told when devices are added or removed, and when connections are made or
 * broken.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Selvorio.Utils.Internal.PortMap {
	public interface IPortMapInitializer {
		IEnumerable<IPortMapDeviceProvider> GetProviders();
	}
	public interface IPortMapObject {
		string Name { get; }
	}
	public interface IPortMapVersionedObject : IPortMapObject {
		double ParametersVersion { get; }
		void OnOldVersionLoaded(double loadedParametersVersion, XElement elem);
	}

	public interface IPortMapDevice : IPortMapObject {
		IEnumerable<IPortMapPort> Ports { get; }
		IPortMapDeviceProvider Provider { get; }
		IPortMapDeviceManager Manager { get; }
		event EventHandler NameChanged;
		event EventHandler PortsChanged;
	}

    public interface IPortMapDeviceManager {
        IPortMapDevice Device { get; }
        string CurrentStatus { get; }
        /// <summary>
        /// The map is passed here and to each procedure's CanPerform and Perform, so procedures can
        /// read the devices and connections around their device.
        /// </summary>
        IEnumerable<IPortMapDeviceProcedure> GetProcedures(PortMap portMap);
        event EventHandler StatusChanged;
	}
	public interface IPortMapDeviceProcedure {
		string Name { get; }
		bool CanPerform(IPortMapDeviceManager deviceManager, PortMap portMap);
		void Perform(IPortMapDeviceManager deviceManager, PortMap portMap);
	}

	public interface IPortMapDeviceProvider {
		string DeviceClass { get; }
		string DeviceCategory { get; }
		IPortMapDevice CreateDevice();
		void OnDeviceAdded(IPortMapDevice device);
		void OnDeviceRemoved(IPortMapDevice device);
		void OnConnectionAdded(IPortMapPort a, IPortMapPort b);
		void OnConnectionRemoved(IPortMapPort a, IPortMapPort b);
	}

    public enum PortMapConnectionType {
        /// <summary>
        /// Only Traffic has an explicit value; the rest count on from it, so Serial is 1, Power is
        /// 2 and Usb is 7.
        /// </summary>
        Traffic = 0,
        Serial,
        Power,
        Implicit,
        Wifi,
        BtBle,
        Spi,
        Usb
    }
    public interface IPortMapPort : IPortMapObject {
        IPortMapDevice Device { get; }
		PortMapConnectionType ConnectionType { get; }
        bool AllowsMultipleConnections { get; }
        bool HasSettings { get; }
    }

	public interface IPortMapHostedSerialPort : IPortMapPort {
		Selvorio.Comm.SerialPort.SerialPortAddr GetSerialPortAddress();
	}

	public interface IPortMapPassThroughPort : IPortMapPort {
        IPortMapPort GetPassThroughOtherSide();
    }
}
