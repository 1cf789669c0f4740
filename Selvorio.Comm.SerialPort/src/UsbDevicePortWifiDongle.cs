/*
 * Models a USB dongle with two channels, control and data, each a UsbEndpoint over one IN and one
 * OUT pipe. The base constructor fills endpointPipes before this constructor runs, so the pipes
 * can be picked out here. On replug both channels are closed, the base swaps the USB handle, and
 * the channels are pointed back at this object. Dispose releases both channels, then the handle.
 */
using System.Linq;

namespace Selvorio.Comm.SerialPort
{
    public class UsbDevicePortWifiDongle : UsbDevicePort
    {
        private WINUSB_PIPE_INFORMATION controlInEndpoint;
        private WINUSB_PIPE_INFORMATION controlOutEndpoint;

        private WINUSB_PIPE_INFORMATION dataInEndpoint;
        private WINUSB_PIPE_INFORMATION dataOutEndpoint;

        public UsbEndpoint ControlPort { get; private set; }
        public UsbEndpoint DataPort { get; private set; }

        private bool disposed = false;

        internal UsbDevicePortWifiDongle(KLST_DEVINFO_HANDLE devInfo, int deviceIndex) : base(devInfo, deviceIndex)
        {
            UsbType = SelvorioUsbType.UsbDongle;

            // Pipe ids with bit 0x80 set are IN pipes: control uses endpoint 2 (0x82 in, 0x02 out)
            // and data uses endpoint 1 (0x81 in, 0x01 out); First throws if any of the four is
            // missing, so construction fails.
            this.controlInEndpoint = endpointPipes.First(r => r.PipeId == (0x80 | 0x02));
            this.controlOutEndpoint = endpointPipes.First(r => r.PipeId == (0x02));

            this.dataInEndpoint = endpointPipes.First(r => r.PipeId == (0x80 | 0x01));
            this.dataOutEndpoint = endpointPipes.First(r => r.PipeId == (0x01));

            ControlPort = new UsbEndpoint(this, controlInEndpoint.PipeId, controlOutEndpoint.PipeId, "Control");
            DataPort = new UsbEndpoint(this, dataInEndpoint.PipeId, dataOutEndpoint.PipeId, "Data");
        }

        protected override void DoDispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only an explicit Dispose frees the channels and handle; the finalizer just sets
                // the flag.
                if (disposing)
                {
                    // Dispose managed ressources
                    ControlPort.Dispose();
                    DataPort.Dispose();
                    // Usb may be null after Unplug, in which case there is nothing to free.
                    Usb?.Free();
                }

                disposed = true;
            }
        }

        public override void Close()
        {
            ControlPort.Close();
            DataPort.Close();
        }

        internal override void Plug(KLST_DEVINFO_HANDLE deviceInfo)
        {
            // The control and data channels are closed before the handle is swapped so their streams never use
            // the freed handle.
            ControlPort.Close();
            DataPort.Close();
            base.Plug(deviceInfo);
            // Both ports are re-parented after a replug.
            ControlPort.UpdateParent(this);
            DataPort.UpdateParent(this);
        }

        ~UsbDevicePortWifiDongle()
        {
            this.DoDispose(false);
        }
    }
}
