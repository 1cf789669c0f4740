// Stand-in helper for a serial cable: two connected in-memory streams; what one end writes the
// other end reads. Reads block until data comes or the other end closes (then they return 0).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace Stubs.Devices
{
    public static class StreamPipe
    {
        public static void Create(out Stream a, out Stream b)
        {
            var ab = new BlockingCollection<byte[]>();
            var ba = new BlockingCollection<byte[]>();
            a = new End(ba, ab);
            b = new End(ab, ba);
        }

        class End : Stream
        {
            readonly BlockingCollection<byte[]> rx, tx;
            byte[] pending;
            int pendingOffset;

            public End(BlockingCollection<byte[]> rx, BlockingCollection<byte[]> tx)
            {
                this.rx = rx;
                this.tx = tx;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                if (pending == null)
                {
                    try
                    {
                        if (!rx.TryTake(out pending, Timeout.Infinite)) return 0;
                    }
                    catch (InvalidOperationException)
                    {
                        return 0;
                    }
                    pendingOffset = 0;
                }
                int n = Math.Min(count, pending.Length - pendingOffset);
                Array.Copy(pending, pendingOffset, buffer, offset, n);
                pendingOffset += n;
                if (pendingOffset == pending.Length) pending = null;
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                var copy = new byte[count];
                Array.Copy(buffer, offset, copy, 0, count);
                try
                {
                    tx.Add(copy);
                }
                catch (InvalidOperationException)
                {
                    throw new IOException("Pipe closed");
                }
            }

            protected override void Dispose(bool disposing)
            {
                tx.CompleteAdding();
                rx.CompleteAdding();
                base.Dispose(disposing);
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
