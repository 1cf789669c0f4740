using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Keeps one UsbDevicePort per plugged Selvorio USB device, found through the libusbK device
    /// list (which lists no devices where libusbK has none, e.g. on Linux).
    /// </summary>
    public class UsbFactory
    {
        public const string DongleDescription = "Telnelia USB Dongle";

        private static readonly UsbFactory current = new UsbFactory();

        private readonly List<UsbDevicePort> ports = new List<UsbDevicePort>();

        public static UsbFactory Current
        {
            get { return current; }
        }

        /// <summary>
        /// The devices found by the last Refresh.
        /// </summary>
        public IEnumerable<UsbDevicePort> Ports
        {
            get { lock (ports) return ports.ToList(); }
        }

        /// <summary>
        /// Lists the devices again: a new device gets a port, a gone one is unplugged and dropped,
        /// and one still present keeps its port (replugged with a fresh handle when forced).
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Refresh(bool force)
        {
            var found = new List<KLST_DEVINFO_HANDLE>();
            var list = new LstK(KLST_FLAG.NONE);
            KLST_DEVINFO_HANDLE info;
            while (list.MoveNext(out info))
            {
                if (info.DeviceDesc == DongleDescription)
                    found.Add(info);
            }
            list.Free();

            lock (ports)
            {
                foreach (var gone in ports.Where(p => !found.Any(f => f.DeviceAddress == p.Address)).ToList())
                {
                    gone.Unplug();
                    ports.Remove(gone);
                }
                foreach (var f in found)
                {
                    var port = ports.FirstOrDefault(p => p.Address == f.DeviceAddress);
                    if (port == null)
                        ports.Add(new UsbDevicePortWifiDongle(f, ports.Count));
                    else if (force)
                        port.Plug(f);
                }
            }
        }

        /// <summary>
        /// Reads the interface descriptor of alternate setting alt and the pipes it lists.
        /// </summary>
        public static void FindPipeAndInterface(UsbK usb, out USB_INTERFACE_DESCRIPTOR interfaceDescriptor, out WINUSB_PIPE_INFORMATION[] pipeInfo, int alt)
        {
            var pipes = new List<WINUSB_PIPE_INFORMATION>();
            if (usb.QueryInterfaceSettings((byte)alt, out interfaceDescriptor))
            {
                WINUSB_PIPE_INFORMATION pipe;
                for (byte i = 0; i < interfaceDescriptor.bNumEndpoints && usb.QueryPipe((byte)alt, i, out pipe); i++)
                    pipes.Add(pipe);
            }
            pipeInfo = pipes.ToArray();
        }
    }
}
