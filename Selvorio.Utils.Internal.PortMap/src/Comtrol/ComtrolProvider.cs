namespace Selvorio.Utils.Internal.PortMap.Comtrol
{
    /// <summary>
    /// Creates Comtrol device servers (8 ports, no IP set yet).
    /// </summary>
    public class ComtrolProvider : IPortMapDeviceProvider
    {
        #region IPortMapDeviceProvider Members

        public string DeviceClass
        {
            get { return "Comtrol Device Server"; }
        }

        public string DeviceCategory
        {
            get { return "Serial Server"; }
        }

        public IPortMapDevice CreateDevice()
        {
            return new ComtrolDevice();
        }

        /// <summary>
        /// No bookkeeping is needed when devices or connections change, so these hooks do nothing.
        /// </summary>
        public void OnDeviceAdded(IPortMapDevice device) { }

        public void OnDeviceRemoved(IPortMapDevice device) { }

        public void OnConnectionAdded(IPortMapPort a, IPortMapPort b) { }

        public void OnConnectionRemoved(IPortMapPort a, IPortMapPort b) { }

        #endregion
    }
}
