/*
 * Presents one IN/OUT pipe pair of a USB dongle as a serial port. Open builds a receive and a
 * transmit UsbStream on the parent's current USB handle and starts them. It then launches a
 * background thread that feeds each received byte into OnRxBytes, which raises byte events and
 * assembles lines. Writes open the port on demand. Saved settings keep only the device address,
 * and loading resolves it through SelvorioUsbEndpointAddr to the dongle's control channel.
 */
using System;
using System.Threading;
using System.Xml;

namespace Selvorio.Comm.SerialPort
{
    public class UsbEndpoint : SerialPortBase, IDisposable
    {
        /// <summary>
        /// ToXml writes typeof(UsbEndpoint).FullName, which equals this value, so both factories
        /// accept what ToXml writes.
        /// </summary>
        public const string SerialPortTypeXmlId = "Selvorio.Comm.SerialPort.UsbEndpoint";

        public static SerialPortAddr CreateAddress(int address)
        {
            return new SelvorioUsbEndpointAddr(address);
        }

        public static SerialPortAddr CreateAddrFromXml(XmlTextReader txt)
        {
            // Another element, or a SerialPort element written by another port kind, is refused.
            if (txt.Name != "SerialPort" || txt.GetAttribute("Type") != UsbEndpoint.SerialPortTypeXmlId)
            {
                throw new InvalidOperationException("Cannot parse Usb Dongle");
            }

            // The reader must sit on the SerialPort element; Int32.Parse throws when DeviceAddress
            // is absent or not a number.
            int address = Int32.Parse(txt.GetAttribute("DeviceAddress"));
            return new SelvorioUsbEndpointAddr(address);
        }

        public static UsbEndpoint CreateFromXml(XmlTextReader txt)
        {
            if (txt.Name != "SerialPort" || txt.GetAttribute("Type") != UsbEndpoint.SerialPortTypeXmlId)
            {
                throw new InvalidOperationException("Cannot parse comtrol");
            }

            int address = Int32.Parse(txt.GetAttribute("DeviceAddress"));

            // Rescans USB devices; the result is null if no dongle has this address, and it is the
            // control channel even if the data channel was saved.
            return new SelvorioUsbEndpointAddr(address).ToSerialPort() as UsbEndpoint;
        }

        private UsbStream rxStream;
        private UsbStream txStream;

        private byte pipeIdIn;
        private byte pipeIdOut;

        private ushort timeout;

        public UsbDevicePort Parent { get; private set; }
        public string BusName { get; set; }

        internal UsbEndpoint(UsbDevicePort parent, byte pipeIdIn, byte pipeIdOut, string busName, ushort timeout = 3000)
        {
            this.Parent = parent;
            this.pipeIdIn = pipeIdIn;
            this.pipeIdOut = pipeIdOut;
            this.timeout = timeout;
            this.BusName = busName;
        }

        /// <summary>
        /// Used after a replug: closing drops streams bound to the old handle, and a failing Close
        /// is swallowed so Parent is still replaced.
        /// </summary>
        internal void UpdateParent(UsbDevicePort parent)
        {
            try { Close(); }
            catch {}
            Parent = parent;
        }

        private bool isOpen = false;
        public override bool IsOpen { get { return isOpen; } }

        public override bool IsAvailable { get { return true; } }


        public override void ToXml(XmlTextWriter txt)
        {
            txt.WriteStartElement("SerialPort");
            txt.WriteAttributeString("DeviceAddress", Parent.Address.ToString());
            txt.WriteAttributeString("Assembly", "ComtrolControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
            txt.WriteAttributeString("Type", typeof(UsbEndpoint).FullName);
            txt.WriteEndElement();
        }

        public override SerialPortAddr ToAddr()
        {
            return new SelvorioUsbEndpointAddr(Parent.Address);
        }

        public override void Open()
        {
            // Repeat calls do nothing, so the lazy opens in the write methods cost little once the
            // port is open.
            if (isOpen)
                return;

            this.rxStream = new UsbStream(
                Parent.Usb,
                pipeIdIn,
                1024,
                64,
                4,
                true,
                1);

            this.txStream = new UsbStream(
                Parent.Usb,
                pipeIdOut,
                1024,
                64,
                4,
                true,
                1);

            rxStream.Start();
            txStream.Start();

            // Must be set before the thread starts, since ThreadRead loops only while isOpen and
            // would otherwise exit at once.
            isOpen = true;

            new Thread(ThreadRead) { IsBackground = true }.Start();
            OnConnected();
        }

        public override void Close()
        {
            if (IsOpen)
            {
                // Cleared first so the read loop stops at its next check; finally raises
                // OnDisconnected even if stopping or disposing a stream throws.
                this.isOpen = false;

                try
                {
                    rxStream.Stop(1000);
                    txStream.Stop(1000);

                    txStream.Dispose();
                    rxStream.Dispose();
                }
                finally
                {
                    OnDisconnected();
                }
            }
        }

        public override void PrintToCli(String line)
        {
            // The newline makes OnRxBytes finish a line: help becomes help plus a newline and is
            // raised as the single line help.
            if (!line.EndsWith("\n")) line += "\n";
            OnRxBytes(System.Text.Encoding.UTF8.GetBytes(line));
        }

        public override void WriteByte(byte someByte)
        {
            if (!IsOpen)
                Open();

            txStream.WriteByte(someByte);
        }

        public override void WriteBytes(byte[] someBytes)
        {
            if (!IsOpen)
                Open();

            txStream.Write(someBytes, 0, someBytes.Length);
        }


        public override int GetBaudRate() { return 480*1000*1000; }

        protected override void SendLine(String line)
        {
            if (!IsOpen)
                Open();

            byte[] lineBytes = System.Text.Encoding.UTF8.GetBytes(line);
            txStream.Write(lineBytes, 0, lineBytes.Length);
        }
        public override String ToString()
        {
            return string.Format("USB Dongle: Addr {0}", Parent.Address);
        }

        #region IDisposable implementation

        private bool disposed = false;

        public void Dispose()
        {
            this.DoDispose();
            GC.SuppressFinalize(this);
        }

        private void ThreadRead()
        {
            int c = 0;

            while (this.isOpen)
            {
                // Negative results are skipped and the loop tries again; each byte is passed on by
                // itself.
                c = rxStream.ReadByte();
                if (c < 0)
                    continue;
                OnRxBytes(new[] { (Byte)c });
            }
        }

        private readonly System.Collections.Generic.List<byte> rxLine = new System.Collections.Generic.List<byte>();

        /// <summary>
        /// Filters the bytes, raises them, and assembles them into lines as the other ports do:
        /// '\r' is dropped and '\n' ends a line.
        /// </summary>
        private void OnRxBytes(byte[] bytes)
        {
            // The reader thread and PrintToCli can both get here, and rxLine holds a partial line
            // between calls.
            lock (rxLine)
            {
                foreach (var b in PreProcessBytes(bytes))
                {
                    OnRecievedByte(b);
                    if (b == '\r') continue;
                    // For the bytes o, k, carriage return and newline, all four reach
                    // OnRecievedByte but one line, ok, is raised; bytes after the last newline
                    // wait in rxLine for the next call.
                    if (b != '\n') { rxLine.Add(b); continue; }
                    var line = new RxSerialLine();
                    // Ticks_us times 10 turns microseconds into 100 ns TimeSpan ticks: 2500 gives
                    // 25000 ticks, so TimeStart is 2.5 ms before now.
                    line.TimeStart = DateTime.Now.Subtract(new TimeSpan(Utilities.StopWatchSingleton.Watch.Ticks_us * 10));
                    line.TimeStamp = Utilities.StopWatchSingleton.Watch.Timer_us;
                    line.Line = System.Text.Encoding.UTF8.GetString(rxLine.ToArray());
                    rxLine.Clear();
                    OnRecievedLine(line);
                }
            }
        }

        private void DoDispose()
        {
            // Dispose and the finalizer both end here; the flag keeps Close from running again.
            if (!this.disposed)
            {
                Close();
            }

            this.disposed = true;
        }

        ~UsbEndpoint()
        {
            this.DoDispose();
        }

        #endregion
    }
}
