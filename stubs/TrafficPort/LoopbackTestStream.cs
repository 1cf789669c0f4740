// Stand-in for a stream on a traffic generator (what a driver's ITestStream controls). Burst sends
// its frames at once; Start sends continuously at the stream rate (at most MaxFramesPerSecond, a
// limit of this in-process stand-in) until Stop. Counters count what was sent and what arrived at
// the destination ports, and their readings change on UpdateCounter, as on a generator.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Selvorio.Comm.Traffic.Stubs
{
    public class LoopbackTestStream : ITestStream, IStream
    {
        public const int MaxFramesPerSecond = 1000;
        private const int TickMs = 10;
        // FCS, preamble and inter-frame gap that each frame adds on the wire.
        internal const int WireOverhead = 24;

        private readonly object sync = new object();
        private readonly LoopbackTrafficPort port;
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private IPacket packet;
        private ITrafficRate rate;
        private Timer timer;
        private long runStartTicks;
        private long sentInRun;
        private bool suspended;
        private int bursting;
        private int ticking;

        private ulong txFrames, txOctets, rxFrames, rxOctets;
        private ulong txFramesRead, txOctetsRead, rxFramesRead, rxOctetsRead;
        private ulong txFrameRate, txOctetRate, rxFrameRate, rxOctetRate;
        private long lastUpdateTicks;

        internal LoopbackTestStream(string name, LoopbackTrafficPort port, IPacket packet, FrameMods mods, ITrafficPort[] destPorts)
        {
            StreamName = name;
            this.port = port;
            this.packet = packet;
            StreamMods = mods ?? new FrameMods();
            DestPorts = destPorts ?? new ITrafficPort[0];
            rate = new TrafficRatePercent(1);
            lastUpdateTicks = clock.ElapsedTicks;
        }

        /// <summary>
        /// Ports where this stream's frames are counted as received; empty means wherever they
        /// arrive.
        /// </summary>
        public ITrafficPort[] DestPorts { get; set; }

        internal bool IsBursting { get { return bursting > 0; } }

        public FrameMods StreamMods { get; set; }
        public string StreamName { get; private set; }
        public ITrafficGeneratorComm Comm { get { return port.Generator; } }

        #region Counter readings

        public ulong TxBitRate { get { return txOctetRate * 8; } }
        public ulong TxFrameCount { get { return txFramesRead; } }
        public ulong TxFrameRate { get { return txFrameRate; } }
        public ulong TxOctetCount { get { return txOctetsRead; } }
        public ulong TxOctetRate { get { return txOctetRate; } }
        public ulong TxL1BitRate { get { return (txOctetRate + txFrameRate * WireOverhead) * 8; } }
        public ulong TxL1BitCount { get { return (txOctetsRead + txFramesRead * WireOverhead) * 8; } }
        public ulong TxBitCount { get { return txOctetsRead * 8; } }
        public double RxAverageJitter { get { return 0; } }
        public double RxAverageLatency { get { return 0; } }
        public ulong RxBitRate { get { return rxOctetRate * 8; } }
        public ulong RxDroppedFrameCount { get { return txFramesRead - rxFramesRead; } }
        public double RxDroppedFramePercent { get { return txFramesRead == 0 ? 0 : 100.0 * RxDroppedFrameCount / txFramesRead; } }
        public double RxDroppedFramePercentRate { get { return txFrameRate == 0 ? 0 : 100.0 * RxDroppedFrameRate / txFrameRate; } }
        public ulong RxDroppedFrameRate { get { return txFrameRate > rxFrameRate ? txFrameRate - rxFrameRate : 0; } }
        public ulong RxFcsErrorFrameCount { get { return 0; } }
        public ulong RxFcsErrorFrameRate { get { return 0; } }
        public ulong RxFrameCount { get { return rxFramesRead; } }
        public ulong RxFrameRate { get { return rxFrameRate; } }
        public double RxMaxJitter { get { return 0; } }
        public double RxMaxLatency { get { return 0; } }
        public double RxMinJitter { get { return 0; } }
        public double RxMinLatency { get { return 0; } }
        public ulong RxOctetCount { get { return rxOctetsRead; } }
        public ulong RxOctetRate { get { return rxOctetRate; } }
        public double RxTotalJitter { get { return 0; } }
        public double RxTotalJitterRate { get { return 0; } }
        public ulong RxBitCount { get { return rxOctetsRead * 8; } }
        public ulong RxL1BitRate { get { return (rxOctetRate + rxFrameRate * WireOverhead) * 8; } }
        public ulong RxL1BitCount { get { return (rxOctetsRead + rxFramesRead * WireOverhead) * 8; } }

        /// <summary>
        /// Takes new readings; rates are the change since the previous readings per second.
        /// </summary>
        public void UpdateCounter(int streamIndex = 0)
        {
            lock (sync)
            {
                long now = clock.ElapsedTicks;
                double seconds = Math.Max((now - lastUpdateTicks) / (double)Stopwatch.Frequency, 1e-6);
                txFrameRate = (ulong)((txFrames - txFramesRead) / seconds);
                txOctetRate = (ulong)((txOctets - txOctetsRead) / seconds);
                rxFrameRate = (ulong)((rxFrames - rxFramesRead) / seconds);
                rxOctetRate = (ulong)((rxOctets - rxOctetsRead) / seconds);
                txFramesRead = txFrames;
                txOctetsRead = txOctets;
                rxFramesRead = rxFrames;
                rxOctetsRead = rxOctets;
                lastUpdateTicks = now;
            }
        }

        public void ResetCounter()
        {
            lock (sync)
            {
                txFrames = txOctets = rxFrames = rxOctets = 0;
                txFramesRead = txOctetsRead = rxFramesRead = rxOctetsRead = 0;
                txFrameRate = txOctetRate = rxFrameRate = rxOctetRate = 0;
                lastUpdateTicks = clock.ElapsedTicks;
            }
        }

        #endregion

        #region Sending

        public void SetStreamRate(ITrafficRate rate)
        {
            this.rate = rate;
        }

        public void SetStream(StreamDescriptor descriptor)
        {
            packet = descriptor.Frame;
            StreamMods = descriptor.FrameMods;
            rate = descriptor.Ipg;
        }

        public void SuspendStream(bool suspend)
        {
            suspended = suspend;
        }

        /// <summary>
        /// Sends frameCount frames now.
        /// </summary>
        public void Burst(int frameCount)
        {
            Interlocked.Increment(ref bursting);
            try
            {
                for (int i = 0; i < frameCount; i++)
                    SendOne();
            }
            finally
            {
                Interlocked.Decrement(ref bursting);
            }
        }

        public void Start()
        {
            lock (sync)
            {
                if (timer != null)
                    return;
                runStartTicks = clock.ElapsedTicks;
                sentInRun = 0;
                timer = new Timer(Tick, null, 0, TickMs);
            }
        }

        public void Stop()
        {
            Timer stopped;
            lock (sync)
            {
                stopped = timer;
                timer = null;
            }
            if (stopped != null)
            {
                stopped.Dispose();
                // Wait (at most 1 s) for a tick that is still sending, so no frame leaves after
                // Stop returns.
                var sw = Stopwatch.StartNew();
                while (Volatile.Read(ref ticking) > 0 && sw.ElapsedMilliseconds < 1000)
                    Thread.Sleep(1);
            }
        }

        private void Tick(object state)
        {
            Interlocked.Increment(ref ticking);
            try
            {
                long due;
                lock (sync)
                {
                    if (timer == null)
                        return;
                    double seconds = (clock.ElapsedTicks - runStartTicks) / (double)Stopwatch.Frequency;
                    due = (long)(seconds * FramesPerSecond()) - sentInRun;
                    sentInRun += due;
                }
                for (long i = 0; i < due && !suspended; i++)
                    SendOne();
            }
            finally
            {
                Interlocked.Decrement(ref ticking);
            }
        }

        /// <summary>
        /// The stream rate in frames per second at the port's link speed, capped at
        /// MaxFramesPerSecond.
        /// </summary>
        private double FramesPerSecond()
        {
            int length = packet.ToBytes().Length;
            double lineBytesPerSecond = port.SpeedMbps * 1e6 / 8;
            double fps;
            if (rate is TrafficRateFps)
                fps = ((TrafficRateFps)rate).DesiredFps;
            else if (rate is TrafficRateMbps)
                fps = ((TrafficRateMbps)rate).Mbits * 1e6 / 8 / (length + WireOverhead);
            else if (rate is TrafficRateIpg)
                fps = lineBytesPerSecond / (length + 12 + ((TrafficRateIpg)rate).Ipg);
            else
                fps = (rate is TrafficRatePercent ? ((TrafficRatePercent)rate).Percent : 1) * lineBytesPerSecond / (length + WireOverhead);
            return Math.Min(fps, MaxFramesPerSecond);
        }

        private void SendOne()
        {
            byte[] bytes = (byte[])packet.ToBytes().Clone();
            var receivedAt = port.Transmit(bytes);
            bool counted = DestPorts.Length == 0 || DestPorts.Contains(receivedAt);
            lock (sync)
            {
                txFrames++;
                txOctets += (ulong)bytes.Length;
                if (counted)
                {
                    rxFrames++;
                    rxOctets += (ulong)bytes.Length;
                }
            }
        }

        #endregion
    }
}
