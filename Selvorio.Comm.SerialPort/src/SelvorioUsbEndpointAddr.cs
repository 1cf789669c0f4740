/*
 * Names a USB dongle by its device address and turns that address into a live serial port.
 * ToSerialPort refreshes the shared UsbFactory device list and takes the first
 * UsbDevicePortWifiDongle with a matching Address. It returns that dongle's control endpoint, or
 * null when none matches. Setting Address raises PropertyChanged, even when the value is
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Selvorio.Comm.SerialPort
{
    public class SelvorioUsbEndpointAddr : SerialPortAddr, INotifyPropertyChanged
    {
        private int address;

        /// <summary>
        /// The USB address of the dongle device.
        /// </summary>
        public int Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Address"));
            }
        }

        public SelvorioUsbEndpointAddr(int address)
        {
            this.address = address;
        }

        public override SerialPortBase ToSerialPort()
        {
            UsbFactory.Current.Refresh(false);
            var dev = UsbFactory.Current.Ports.OfType<UsbDevicePortWifiDongle>().FirstOrDefault(r => r.Address == this.address);

            if (dev == null)
                return null;

            return dev.ControlPort;
        }

        public override Object Clone()
        {            
            // The copy carries only the address; PropertyChanged subscribers stay with the
            // original object.
            return new SelvorioUsbEndpointAddr(this.address);
        }

        public override String ToString()
        {
            return string.Format("Telnelia USB Dongle/{0}", address);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
