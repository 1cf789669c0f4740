/*
 * Exposes the single port of a LocalPcSerialDevice to the port map as a serial connection that
 * allows one connection and has no settings. The port stores no serial settings of its own. Every
 * read of Address builds a new BuiltInSerialAddr from the device's current PortName, BaudRate and
 * Rts.
 */
using Selvorio.Comm.SerialPort;
using Selvorio.Utils.Internal.PortMap;

namespace Selvorio.Utils.Internal.PortMap.LocalPc
{
    public class LocalPcSerialPort: IPortMapHostedSerialPort
    {
        public LocalPcSerialDevice Device { get; private set; }

        public SerialPortAddr Address
        {
            // Because Device is dereferenced here, a null device only fails when the address is
            // first read.
            get { return new BuiltInSerialAddr(Device.PortName, Device.BaudRate, Device.Rts); }
        }

        public LocalPcSerialPort(LocalPcSerialDevice device)
        {
            Device = device;
        }

        #region IPortMapObject Members

        string IPortMapObject.Name
        {
            get { return "Serial Port"; }
        }

        #endregion

        #region IPortMapPort Members

        PortMapConnectionType IPortMapPort.ConnectionType
        {
            get { return PortMapConnectionType.Serial; }
        }

        bool IPortMapPort.AllowsMultipleConnections
        {
            get { return false; }
        }

        IPortMapDevice IPortMapPort.Device
        {
            get { return Device; }
        }

        bool IPortMapPort.HasSettings
        {
            get { return false; }
        }

        #endregion

        #region IPortMapHostedSerialPort Members

        SerialPortAddr IPortMapHostedSerialPort.GetSerialPortAddress()
        {
            // Returns the same freshly built address as the Address property.
            return Address;
        }

        #endregion
    }
}
