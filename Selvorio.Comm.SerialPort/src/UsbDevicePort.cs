using System;
namespace Selvorio.Comm.SerialPort
{
    public abstract class UsbDevicePort : IDisposable
    {
        public SelvorioUsbType UsbType { get; protected set; }

        /// <summary>
        /// Gets the usb device index.
        /// </summary>
        /// <value>The device index.</value>
        public int DeviceIndex { get; private set; }

        /// <summary>
        /// Gets the Usb device.
        /// </summary>
        /// <value>The Usb device.</value>
        public UsbK Usb { get; private set; }

        /// <summary>
        /// Gets the device Id.
        /// </summary>
        /// <value>The device Id.</value>
        public string DeviceId { get; private set; }

        /// <summary>
        /// Gets the device Address.
        /// </summary>
        /// <value>The device Address.</value>
        public int Address { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsbDevicePort"/> class.
        /// </summary>
        /// <param name="deviceInfo">Device info.</param>
        internal UsbDevicePort(KLST_DEVINFO_HANDLE deviceInfo, int deviceIndex)
        {
            Usb = new UsbK(deviceInfo);
            DeviceIndex = deviceIndex;
            DeviceId = deviceInfo.Common.InstanceID;
            Address = deviceInfo.DeviceAddress;

            // Pipes and interface are read at construction, so derived constructors can pick
            // endpoints from endpointPipes.
            FindPipeAndInterface(Usb, out this.interfaceDescriptor, out this.endpointPipes);
        }

        /// <summary>
        /// The pipe informations
        /// </summary>
        protected WINUSB_PIPE_INFORMATION[] endpointPipes = null;

        /// <summary>
        /// The alternative interface id
        /// </summary>
        protected int altInterfaceId;

        /// <summary>
        /// Interface descriptor
        /// </summary>
        protected USB_INTERFACE_DESCRIPTOR interfaceDescriptor;

        #region Plug & Unplug devices

       

        /// <summary>
        /// Plug the specified deviceInfo.
        /// </summary>
        /// <param name="deviceInfo">Device info.</param>
        internal virtual void Plug(KLST_DEVINFO_HANDLE deviceInfo)
        {
            // Any failure freeing the old handle is ignored so a replug can still proceed after
            // the device vanished.
            try { if (Usb != null) Usb.Free(); }
            catch { }

            Usb = new UsbK(deviceInfo);
            // Address and DeviceIndex are kept from the first plug; only the handle, id and pipes
            // are refreshed.
            DeviceId = deviceInfo.Common.InstanceID;

            FindPipeAndInterface(Usb, out this.interfaceDescriptor, out this.endpointPipes);
        }

        /// <summary>
        /// Unplugs the device.
        /// </summary>
        internal virtual void Unplug()
        {
            try
            {
                // Close errors are swallowed so the handle is still freed on unplug.
                try { Close(); }
                catch { }
                Usb.Free();
                // Usb stays null after unplug until Plug runs again; anything using Parent.Usb in
                // between will fail.
                Usb = null;
            }
            catch
            { }

        }

        #endregion

        /// <summary>
        /// Closes all connections to the device.
        /// </summary>
        public abstract void Close();

        protected void FindPipeAndInterface(UsbK usb, out USB_INTERFACE_DESCRIPTOR interfaceDescriptor, out WINUSB_PIPE_INFORMATION[] pipeInfo)
        {
            // altInterfaceId is read here, so it must be set before the base constructor or Plug
            // calls this.
            UsbFactory.FindPipeAndInterface(usb, out interfaceDescriptor, out pipeInfo, altInterfaceId);
        }

        #region IDisposable implementation

        public void Dispose()
        {
            this.DoDispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposed the specifed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> if the managed resources are to be disposed, else <c>false</c>.</param>
        protected abstract void DoDispose(bool disposing);


        ~UsbDevicePort()
        {
            // Passing false lets derived types skip managed objects that may already be finalized.
            this.DoDispose(false);
        }

        #endregion
    }
}
