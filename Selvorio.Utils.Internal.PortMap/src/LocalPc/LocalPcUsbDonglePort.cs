/*
 * Represents the single serial control port of a local USB device, taking its serial address from
 * the owning device.
 */
using Selvorio.Comm.SerialPort;

namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
	public class LocalPcUsbDonglePort : IPortMapHostedSerialPort
	{
		private LocalPcUsbDevice device;

		public LocalPcUsbDevice Device
		{
			get { return device; }
			private set { device = value; }
		}

		public LocalPcUsbDonglePort(LocalPcUsbDevice parent)
		{
			Device = parent;
		}

		/// <summary>
		/// The address object is built on every call from the device's current Address, so a later
		/// address change is picked up.
		/// </summary>
		SerialPortAddr IPortMapHostedSerialPort.GetSerialPortAddress()
		{
			return new SelvorioUsbEndpointAddr(Device.Address);
		}

		IPortMapDevice IPortMapPort.Device
		{
			get { return Device; }
		}

		PortMapConnectionType IPortMapPort.ConnectionType
		{
			get { return PortMapConnectionType.Serial; }
		}

		bool IPortMapPort.AllowsMultipleConnections
		{
			get { return false;}
		}

		bool IPortMapPort.HasSettings
		{
			get { return false; }
		}

		string IPortMapObject.Name
		{
			get { return "Control Port"; }
		}
	}
}
