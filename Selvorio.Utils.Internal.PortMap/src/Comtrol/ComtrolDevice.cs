using System;
using System.Collections.Generic;
using Selvorio.Comm.SerialPort;
using Utilities;

namespace Selvorio.Utils.Internal.PortMap.Comtrol
{
    /// <summary>
    /// A Comtrol device server: serial port n is reached on TCP port ComtrolComm.DataPortBase+n
    /// (8000+n) of Ip.
    /// </summary>
    public class ComtrolDevice : IPortMapDevice
    {
        private IpAddress ip = IpAddress.Default;
        private int portCount;
        private List<ComtrolSerialPort> ports = new List<ComtrolSerialPort>();

        [FieldDisplayInfo("IP Address")]
        public IpAddress Ip
        {
            get { return ip; }
            set
            {
                // The name embeds the address, so NameChanged is raised on every set.
                ip = value;
                OnNameChanged(EventArgs.Empty);
            }
        }

        [FieldDisplayInfo("Number of Ports")]
        public int PortCount
        {
            get { return portCount; }
            set
            {
                // The check runs before any field changes, so a rejected value leaves the count
                // and the old ports in place.
                if (value < 1)
                    throw new PortMapException("A Comtrol device has at least one port, not {0}", value);
                // The ports are made anew, numbered 1..PortCount on TCP ports 8001 and up (with
                // the DataPortBase of the time).
                portCount = value;
                // Old port objects are dropped, not reused, so connections a PortMap holds to them
                // no longer pass its check that a port belongs to its device.
                ports.Clear();
                for (int i = 1; i <= portCount; i++)
                    ports.Add(new ComtrolSerialPort(this, (ushort)(ComtrolComm.DataPortBase + i)));
                OnPortsChanged(EventArgs.Empty);
            }
        }

        public IEnumerable<ComtrolSerialPort> SerialPorts
        {
            get { return ports; }
        }

        public ComtrolDevice()
        {
            PortCount = 8;
        }

        #region IPortMapObject Members

        string IPortMapObject.Name
        {
            get { return "Comtrol " + Ip; }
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
            get { return ports; }
        }

        public event EventHandler PortsChanged;
        protected virtual void OnPortsChanged(EventArgs e)
        {
            if (PortsChanged != null)
                PortsChanged(this, e);
        }

        IPortMapDeviceProvider IPortMapDevice.Provider
        {
            // A new provider is built on every read, so PortMap keeps the one that created the
            // device instead.
            get { return new ComtrolProvider(); }
        }

        IPortMapDeviceManager IPortMapDevice.Manager
        {
            get { return null; }
        }

        #endregion
    }
}
