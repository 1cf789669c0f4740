// Stand-in for the PC end of the serial line to a Selvorio module's ACM UART (the 001
// ILocalSerialComm under a BuiltInSerialPort). Bytes pass only while the port is open and its baud
// rate equals the module's; at any other rate they are lost, as on a real line.
using System;
using Selvorio.Comm.SerialPort;

namespace Stubs.SelvorioModule
{
    public class ModuleUart : ILocalSerialComm
    {
        readonly SelvorioModuleDevice module;
        readonly object deliverLock = new object();
        bool open;

        public bool IsOpen { get { return open; } }
        public int BaudRate { get; set; }
        public string PortName { get; private set; }
        public bool Rts { get; set; }

        public event Action<ILocalSerialComm, byte[]> RxBytes;

        internal ModuleUart(SelvorioModuleDevice module, string portName, int baudRate)
        {
            this.module = module;
            PortName = portName;
            BaudRate = baudRate;
        }

        public void PrintToCli(string output)
        {
            Deliver(System.Text.Encoding.UTF8.GetBytes(output), true);
        }

        public void Send(byte[] bytes)
        {
            if (!open)
            {
                throw new InvalidOperationException("Port " + PortName + " is closed");
            }
            if (BaudRate == module.BaudRate)
            {
                module.Receive((byte[])bytes.Clone());
            }
        }

        public void Close() { open = false; }

        public void Connect() { open = true; }

        public void Dispose() { open = false; }

        /// <summary>Bytes from the module to the PC; one frame at a time reaches the port.</summary>
        internal void Deliver(byte[] bytes, bool anyRate = false)
        {
            lock (deliverLock)
            {
                var handler = RxBytes;
                if (open && handler != null && (anyRate || BaudRate == module.BaudRate))
                {
                    handler(this, bytes);
                }
            }
        }
    }
}
