/*
 * Factory for local PC serial devices, shown under the "Local PC" category. CreateDevice returns a
 * new device with default settings on each call.
 */
using Selvorio.Utils.Internal.PortMap;

namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
    public class LocalPcSerialProvider: IPortMapDeviceProvider
    {
        #region IPortMapDeviceProvider Members

        public string DeviceClass
        {
            get { return "Local PC Serial Port"; }
        }

        public string DeviceCategory
        {
            get { return "Local PC"; }
        }

        public IPortMapDevice CreateDevice()
        {
            return new LocalPcSerialDevice();
        }

        /// <summary>
        /// The add and remove notifications for devices and connections are ignored, and no state
        /// is kept here.
        /// </summary>
        public void OnDeviceAdded(IPortMapDevice device) { }

        public void OnDeviceRemoved(IPortMapDevice device) { }

        public void OnConnectionAdded(IPortMapPort a, IPortMapPort b) { }

        public void OnConnectionRemoved(IPortMapPort a, IPortMapPort b) { }

        #endregion
    }
}
