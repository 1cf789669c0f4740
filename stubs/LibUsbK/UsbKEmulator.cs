// Stand-in for the USB hardware behind the libusbK binding: the "Telnelia USB Dongle" with bulk
// endpoints 1 (data) and 2 (control), IN 0x81/0x82 and OUT 0x01/0x02. What the host writes to an
// OUT endpoint comes back on the IN endpoint of the same number, unless a caller-given firmware
// serves that endpoint: it then reads the host's bytes from a stream and writes its answers to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Selvorio.Comm.SerialPort
{
    public static class UsbKEmulator
    {
        public const string DongleDescription = "Telnelia USB Dongle";

        static readonly List<Device> devices = new List<Device>();
        static long nextHandle = 0x1000;

        internal class Device
        {
            public IntPtr Handle;
            public int Address;
            public string Description;
            public KLST_DEV_COMMON_INFO Common;
            public readonly byte[] PipeIds = { 0x81, 0x01, 0x82, 0x02 };
            public readonly Dictionary<byte, BlockingCollection<byte>> Queues = new Dictionary<byte, BlockingCollection<byte>>();
            public readonly HashSet<byte> Served = new HashSet<byte>();

            public Device()
            {
                foreach (var p in PipeIds) Queues[p] = new BlockingCollection<byte>();
            }

            /// <summary>Host to device: looped back to the IN endpoint unless a firmware serves it.</summary>
            public void Write(byte pipeId, byte[] data, int offset, int count)
            {
                var q = Served.Contains(pipeId) ? Queues[pipeId] : Queues[(byte)(pipeId | 0x80)];
                for (int i = 0; i < count; i++) q.Add(data[offset + i]);
            }

            /// <summary>Device to host: one byte, or -1 after timeoutMs or once unplugged.</summary>
            public int Read(byte pipeId, int timeoutMs)
            {
                byte b;
                try
                {
                    return Queues[pipeId].TryTake(out b, timeoutMs) ? b : -1;
                }
                catch (InvalidOperationException)
                {
                    return -1;
                }
            }

            public void Remove()
            {
                foreach (var q in Queues.Values) q.CompleteAdding();
            }
        }

        /// <summary>
        /// Plugs a dongle at a USB address. A firmware, when given, serves the control endpoint
        /// (OUT 0x02 / IN 0x82) on its own thread until the dongle is unplugged.
        /// </summary>
        public static void Plug(int address, Action<Stream> controlFirmware = null)
        {
            var d = new Device
            {
                Handle = NewHandle(),
                Address = address,
                Description = DongleDescription,
                Common = new KLST_DEV_COMMON_INFO { InstanceID = "USB\\VID_1FC9&PID_0100\\" + address }
            };
            if (controlFirmware != null)
            {
                d.Served.Add(0x02);
                var s = new EndpointStream(d, 0x02, 0x82);
                new Thread(() => { try { controlFirmware(s); } catch (IOException) { } }) { IsBackground = true, Name = "Dongle firmware " + address }.Start();
            }
            lock (devices) devices.Add(d);
        }

        public static void Unplug(int address)
        {
            lock (devices)
            {
                foreach (var d in devices.Where(x => x.Address == address).ToList())
                {
                    d.Remove();
                    devices.Remove(d);
                }
            }
        }

        internal static List<Device> Snapshot()
        {
            lock (devices) return devices.ToList();
        }

        internal static Device Find(IntPtr handle)
        {
            lock (devices) return devices.FirstOrDefault(d => d.Handle == handle);
        }

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        /// <summary>
        /// The firmware's side of one endpoint pair: reads what the host wrote, writes what the host
        /// reads. Read returns 0 once the dongle is unplugged.
        /// </summary>
        class EndpointStream : Stream
        {
            readonly Device device;
            readonly byte outPipe, inPipe;

            public EndpointStream(Device device, byte outPipe, byte inPipe)
            {
                this.device = device;
                this.outPipe = outPipe;
                this.inPipe = inPipe;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                var q = device.Queues[outPipe];
                byte b;
                try
                {
                    if (count == 0 || !q.TryTake(out b, Timeout.Infinite)) return 0;
                }
                catch (InvalidOperationException)
                {
                    return 0;
                }
                int n = 0;
                buffer[offset + n++] = b;
                while (n < count && q.TryTake(out b)) buffer[offset + n++] = b;
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                try
                {
                    for (int i = 0; i < count; i++) device.Queues[inPipe].Add(buffer[offset + i]);
                }
                catch (InvalidOperationException)
                {
                    throw new IOException("Dongle unplugged");
                }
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
