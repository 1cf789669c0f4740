// Stand-in for the libusbK binding's UsbStream (a stream over one bulk pipe of an open device),
// reading and writing the pipes of the device emulated by UsbKEmulator.
using System;
using System.IO;

namespace Selvorio.Comm.SerialPort
{
    public class UsbStream : Stream
    {
        readonly UsbK usb;
        readonly byte pipeId;
        readonly int timeout;
        bool started;

        public UsbStream(UsbK usb, byte pipeId, int maxTransferSize, int maxPendingTransfers, int maxPendingIO, bool useTimeout, ushort timeout)
        {
            this.usb = usb;
            this.pipeId = pipeId;
            // Without a timeout a read waits until data comes or the stream stops, checked each 100 ms.
            this.timeout = useTimeout ? timeout : -1;
        }

        bool IsIn { get { return (pipeId & 0x80) != 0; } }

        public bool Start()
        {
            if (Array.IndexOf(usb.Device.PipeIds, pipeId) < 0)
                throw new IOException(string.Format("libusbK: no pipe 0x{0:X2}", pipeId));
            started = true;
            return true;
        }

        public bool Stop(int timeoutCancelMS)
        {
            started = false;
            return true;
        }

        /// <summary>The next byte from an IN pipe, or -1 when none came within the timeout or the stream is stopped.</summary>
        public override int ReadByte()
        {
            if (!IsIn) throw new NotSupportedException("libusbK: not an IN pipe");
            while (started)
            {
                int b = usb.Device.Read(pipeId, timeout < 0 ? 100 : timeout);
                if (b >= 0 || timeout >= 0 || usb.Device.Queues[pipeId].IsCompleted) return b;
            }
            return -1;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0) return 0;
            int b = ReadByte();
            if (b < 0) return 0;
            int n = 0;
            buffer[offset + n++] = (byte)b;
            while (n < count && (b = usb.Device.Read(pipeId, 0)) >= 0) buffer[offset + n++] = (byte)b;
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (IsIn) throw new NotSupportedException("libusbK: not an OUT pipe");
            if (!started) throw new IOException("libusbK: stream not started");
            usb.Device.Write(pipeId, buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            started = false;
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return IsIn; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !IsIn; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
