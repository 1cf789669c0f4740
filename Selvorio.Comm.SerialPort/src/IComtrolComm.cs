using System;
using System.Net;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// A byte link to a remote serial port (a device server port, or a telnet session) under a
    /// ComtrolSerialPort.
    /// </summary>
    public interface IComtrolComm : IDisposable
    {
        IPEndPoint Remote { get; }
        bool IsOpen { get; }

        event Action<IComtrolComm, byte[]> RxBytes;
        event Action<IComtrolComm, byte[]> TxBytes;

        /// <summary>
        /// Injects text into the receive stream as if the device had sent it.
        /// </summary>
        void PrintToCli(string output);
        void Send(byte[] bytes);
        void Close();
        void Connect();
        int GetBaudRate();
    }
}
