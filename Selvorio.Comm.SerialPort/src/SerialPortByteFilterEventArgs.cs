using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// One received byte offered to the FilterByte handlers; a handler clears ShouldPropagate to
    /// drop it.
    /// </summary>
    public class SerialPortByteFilterEventArgs : EventArgs
    {
        public byte Byte { get; private set; }
        public bool ShouldPropagate { get; set; }

        public SerialPortByteFilterEventArgs(byte b)
        {
            Byte = b;
            ShouldPropagate = true;
        }
    }
}
