/*
 * Provider through which the port map creates local USB devices, each starting as a dongle with
 * one control port. Its device and connection callbacks do nothing.
 */
namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
	public class LocalPcUsbProvider : IPortMapDeviceProvider
	{
		string IPortMapDeviceProvider.DeviceClass
		{
			get { return "Selvorio USB Dongle Port"; }
		}

		string IPortMapDeviceProvider.DeviceCategory
		{
			get { return "Local PC"; }
		}

		IPortMapDevice IPortMapDeviceProvider.CreateDevice()
		{
			return new LocalPcUsbDevice();
		}

		void IPortMapDeviceProvider.OnDeviceAdded(IPortMapDevice device)
		{
		}

		void IPortMapDeviceProvider.OnDeviceRemoved(IPortMapDevice device)
		{
		}

		void IPortMapDeviceProvider.OnConnectionAdded(IPortMapPort a, IPortMapPort b)
		{
		}

		void IPortMapDeviceProvider.OnConnectionRemoved(IPortMapPort a, IPortMapPort b)
		{
		}
	}
}
