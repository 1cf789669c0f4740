using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Thrown when a send finds the link down; SendStringSafe catches it and sends once more.
    /// </summary>
    public class SerialPortDisconnectedException : Exception
    {
        public SerialPortDisconnectedException(string message) : base(message)
        {
        }
    }
}
