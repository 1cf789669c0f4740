/*
 * Models a local PC serial port as a port-map device with a single port. The device holds the port
 * name, baud rate and RTS flag, and its one LocalPcSerialPort, created in the constructor, reads
 * those settings each time an address is asked for, so later edits apply on the next lookup.
 * Setting ComNumber or PortName raises NameChanged, because the display name is built from
 * PortName.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
    public class LocalPcSerialDevice: IPortMapDevice
    {
        public LocalPcSerialPort SerialPort { get; private set; }

        private int comNumber = 1;
        [FieldDisplayInfo("COM Port Number")]
        public int ComNumber
        {
            get { return comNumber; }
            set {
                comNumber = value;
                OnNameChanged(EventArgs.Empty);
            }
        }
        private string portName;
        /// <summary>
        /// "COM" plus ComNumber unless a name is set, e.g. "/dev/ttyUSB0" where ports are not COMn.
        /// </summary>
        [FieldDisplayInfo("Port Name")]
        public string PortName
        {
            // For example, ComNumber 3 with no name set gives "COM3"; setting PortName back to
            // null returns to this fallback.
            get { return portName ?? "COM" + ComNumber; }
            set { portName = value; OnNameChanged(EventArgs.Empty); }
        }
        [FieldDisplayInfo("Baud Rate")]
        public int BaudRate { get; set; }
        [FieldDisplayInfo("RTS Enabled")]
        public bool Rts { get; set; }

        public LocalPcSerialDevice()
        {
            SerialPort = new LocalPcSerialPort(this);
            // Default baud rate, which callers can overwrite before the address is read.
            BaudRate = 115200;
        }

        #region IPortMapObject Members

        string IPortMapObject.Name
        {
            get { return "Local PC " + PortName; }
        }

        public event EventHandler NameChanged;
        protected virtual void OnNameChanged(EventArgs e)
        {
            if (NameChanged != null)
                NameChanged(this, e);
        }

        #endregion

        #region IPortMapDevice Members

        IEnumerable<IPortMapPort> IPortMapDevice.Ports
        {
            // Each call builds a new one-element array, but it always holds the same port
            // instance.
            get { return new LocalPcSerialPort[] { SerialPort }; }
        }

        event EventHandler IPortMapDevice.PortsChanged
        {
            // The port list never changes, so handlers are dropped and never called.
            add { }
            remove { }
        }

        IPortMapDeviceProvider IPortMapDevice.Provider
        {
            // Each read returns a fresh provider, not a shared instance.
            get { return new LocalPcSerialProvider(); }
        }

        IPortMapDeviceManager IPortMapDevice.Manager
        {
            // This device has no manager; callers receive null.
            get { return null; }
        }

        #endregion
    }
}
