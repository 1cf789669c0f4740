// Stand-in for the PC's own serial port (System.IO.Ports.SerialPort under
// LocalSerialPortCommunicationObject): Mono on Linux opens no pty (Open fails in SetSignal) and
// raises no DataReceived, so BuiltInSerialPort is driven through this ILocalSerialComm instead.
// Its "cable" leads to a caller-given device (e.g. CliDevice.Run), started on each Connect and
// ended on Close; bytes from the device come up as RxBytes on a reader thread.
using System;
using System.IO;
using System.Text;
using System.Threading;
using Selvorio.Comm.SerialPort;

namespace Stubs.Devices
{
    public class LinkedSerialComm : ILocalSerialComm
    {
        readonly Action<Stream> device;
        Stream hostSide;

        public bool IsOpen { get { return hostSide != null; } }
        public int BaudRate { get; set; } = 115200;
        public string PortName { get; private set; }
        public bool Rts { get; set; }

        public event Action<ILocalSerialComm, byte[]> RxBytes;

        public LinkedSerialComm(string portName, Action<Stream> device, bool rts = false)
        {
            PortName = portName;
            this.device = device;
            Rts = rts;
        }

        public void PrintToCli(string output)
        {
            if (!output.EndsWith("\n")) output += '\n';
            OnRxBytes(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>Bytes sent on a closed port are dropped, as the real port does.</summary>
        public void Send(byte[] bytes)
        {
            var s = hostSide;
            if (s != null)
                s.Write(bytes, 0, bytes.Length);
        }

        public void Connect()
        {
            lock (this)
            {
                if (hostSide != null) return;
                Stream deviceSide, host;
                StreamPipe.Create(out host, out deviceSide);
                hostSide = host;
                new Thread(() => { device(deviceSide); deviceSide.Dispose(); }) { IsBackground = true, Name = "Device on " + PortName }.Start();
                new Thread(() => ReadLoop(host)) { IsBackground = true, Name = "Rx " + PortName }.Start();
            }
        }

        void ReadLoop(Stream s)
        {
            var buf = new byte[1024];
            int n;
            try
            {
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    var b = new byte[n];
                    Array.Copy(buf, b, n);
                    OnRxBytes(b);
                }
            }
            catch (IOException) { }
        }

        public void Close()
        {
            lock (this)
            {
                if (hostSide == null) return;
                hostSide.Dispose();
                hostSide = null;
            }
        }

        void OnRxBytes(byte[] b)
        {
            var h = RxBytes;
            if (h != null) h(this, b);
        }

        public void Dispose()
        {
            Close();
        }
    }
}
