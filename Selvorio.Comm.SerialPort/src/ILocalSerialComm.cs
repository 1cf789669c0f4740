using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// A byte link to a serial port of this PC under a BuiltInSerialPort.
    /// </summary>
    public interface ILocalSerialComm : IDisposable
    {
        bool IsOpen { get; }
        int BaudRate { get; set; }
        string PortName { get; }
        bool Rts { get; set; }

        event Action<ILocalSerialComm, byte[]> RxBytes;

        /// <summary>
        /// Injects text into the receive stream as if the device had sent it.
        /// </summary>
        void PrintToCli(string output);
        void Send(byte[] bytes);
        void Close();
        void Connect();
    }
}
