/*
 * Models a locally attached USB device for the port map, holding either one dongle control port or
 * no ports depending on its USB type. Setting the type rebuilds the port list and raises both
 * change events, while setting the address raises only the name change. The constructor sets the
 * dongle type, so a new device starts with one port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.SerialPort;
using Utilities;

namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
	public class LocalPcUsbDevice : IPortMapDevice
	{
		private int address;
		private SelvorioUsbType usbType;

		[FieldDisplayInfo("USB Type")]
		public SelvorioUsbType UsbType
		{
			get { return usbType; }
			set 
			{
				usbType = value;

				// Unknown and UsbDongle both keep one dongle port; an existing one is kept, so
				// setting the same type again does not replace the port object. Any other type
				// empties the list.
				switch (value)
				{
					case SelvorioUsbType.Unknown:
					case SelvorioUsbType.UsbDongle:
						if (!ports.Any(r => r is LocalPcUsbDonglePort))
						{
							ports.Clear();
							ports.Add(new LocalPcUsbDonglePort(this));
						}
						break;

					default:
						ports.Clear();
						break;
				}

				OnNameChanged(EventArgs.Empty);
				OnPortsChanged(EventArgs.Empty);
			}
		}

		public int Address
		{
			get { return address; }
			set 
			{ 
				address = value;
				OnNameChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so this list already exists when the
		/// constructor's UsbType setter uses it.
		/// </summary>
		private List<IPortMapPort> ports = new List<IPortMapPort>();

		public LocalPcUsbDevice()
		{
			UsbType = SelvorioUsbType.UsbDongle;
		}

		IEnumerable<IPortMapPort> IPortMapDevice.Ports
		{
			get { return ports; }
		}

		IPortMapDeviceProvider IPortMapDevice.Provider
		{
			// Each read builds a new provider instance.
			get { return new LocalPcUsbProvider(); }
		}

		IPortMapDeviceManager IPortMapDevice.Manager
		{
			get { return null; }
		}

		protected virtual void OnNameChanged(EventArgs e)
		{
			if (NameChanged != null)
				NameChanged(this, e);
		}

		public event EventHandler NameChanged;

		protected virtual void OnPortsChanged(EventArgs e)
		{
			if (PortsChanged != null)
				PortsChanged(this, e);
		}

		public event EventHandler PortsChanged;

		string IPortMapObject.Name
		{
			// The name embeds the address, which is why the Address setter raises NameChanged.
			get { return string.Format("Telnelia USB Dongle/{0}", address); }
		}
	}
}
