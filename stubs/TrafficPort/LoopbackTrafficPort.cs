// Stand-in for one port of a traffic generator (what a hardware driver's ITrafficPort controls).
// Frames sent leave through Peer (the port at the other end of the cable, itself by default) and
// arrive there as received frames: counted, matched against the triggers and, while a capture
// runs, captured with a timestamp. Counter readings change on UpdateCounters, as on a generator.
// FrameMods are carried with a stream but not applied to the bytes; SendFrames(ProtocolDataBase)
// is not supported.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Utilities;

namespace Selvorio.Comm.Traffic.Stubs
{
    public class LoopbackTrafficPort : ITrafficPort
    {
        private const string PortBasedStreamName = "PortBased";
        private readonly object sync = new object();
        private readonly Dictionary<string, LoopbackTestStream> streams = new Dictionary<string, LoopbackTestStream>();
        private readonly List<Frame> captured = new List<Frame>();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private readonly TrafficPortCapabilities capabilities;
        private TriggerDescriptor[] triggers = new TriggerDescriptor[0];
        private ulong[] triggerCounts = new ulong[0];
        private ulong[] triggerReadings = new ulong[0];
        private ulong[] triggerRates = new ulong[0];
        private bool capturing;
        private CaptureMods captureMods = new CaptureMods();
        private long captureStartTicks;
        private ulong lastCaptureNs;
        private int speedMbps;
        private bool flowControl;
        private EthPortMode portMode = EthPortMode.LAN;
        private TransmitClockSource clockSource = TransmitClockSource.INTERNAL;
        private int macCounter;

        // Live counts, and the readings taken from them by the last UpdateCounters.
        private ulong txFrames, txBytes, rxFrames, rxBytes, rxUndersized, rxOversize;
        private ulong txFramesRead, txBytesRead, rxFramesRead, rxBytesRead, rxUndersizedRead, rxOversizeRead;
        private ulong txFrameRate, txByteRate, rxFrameRate, rxByteRate, rxByteRateWithOverhead;
        private long lastUpdateTicks;

        public LoopbackTrafficGenerator Generator { get; private set; }

        /// <summary>
        /// The port at the other end of the cable; this port itself when looped back.
        /// </summary>
        public LoopbackTrafficPort Peer { get; internal set; }

        /// <summary>
        /// Raised for every frame that leaves this port, with its bytes.
        /// </summary>
        public event Action<LoopbackTrafficPort, byte[]> FrameTransmitted;

        public TrafficSendMode SendMode { get; set; }

        public ITrafficPortAddress Address { get; private set; }

        internal LoopbackTrafficPort(LoopbackTrafficGenerator generator, ITrafficPortAddress address, TrafficPortCapabilities capabilities)
        {
            Generator = generator;
            Address = address;
            Peer = this;
            this.capabilities = capabilities;
            speedMbps = HighestSpeed(capabilities);
            lastUpdateTicks = clock.ElapsedTicks;
        }

        #region Wire

        /// <summary>
        /// Sends one frame out of this port to the peer and counts it on both ends. Returns the
        /// port that received it.
        /// </summary>
        internal LoopbackTrafficPort Transmit(byte[] bytes)
        {
            lock (sync)
            {
                txFrames++;
                txBytes += (ulong)bytes.Length;
            }
            var handler = FrameTransmitted;
            if (handler != null)
                handler(this, bytes);
            var peer = Peer;
            peer.Receive(bytes);
            return peer;
        }

        private void Receive(byte[] bytes)
        {
            lock (sync)
            {
                rxFrames++;
                rxBytes += (ulong)bytes.Length;
                // Without the 4 FCS bytes the legal sizes are 60 to 1518 (with one tag).
                if (bytes.Length < 60)
                    rxUndersized++;
                else if (bytes.Length > 1518)
                    rxOversize++;
                for (int i = 0; i < triggers.Length; i++)
                {
                    if (Matches(bytes, triggers[i]))
                        triggerCounts[i]++;
                }
                if (capturing && PassesFilter(bytes.Length))
                {
                    ulong ns = (ulong)((clock.ElapsedTicks - captureStartTicks) * (1e9 / Stopwatch.Frequency));
                    var frame = new Frame(bytes);
                    frame.CaptureStats = new CaptureStatistics(ns);
                    frame.CaptureStats.Delta = captured.Count == 0 ? 0 : ns - lastCaptureNs;
                    lastCaptureNs = ns;
                    captured.Add(frame);
                }
            }
        }

        private static bool Matches(byte[] bytes, TriggerDescriptor trigger)
        {
            if (trigger.ByteOffset + trigger.Value.Length > bytes.Length)
                return false;
            for (int i = 0; i < trigger.Value.Length; i++)
            {
                if ((bytes[trigger.ByteOffset + i] & trigger.Mask[i]) != (trigger.Value[i] & trigger.Mask[i]))
                    return false;
            }
            return true;
        }

        private bool PassesFilter(int length)
        {
            // The filter lengths count the 4 FCS bytes that a generator sees on the wire.
            bool inRange = length + 4 >= captureMods.MinFrameLength && length + 4 <= captureMods.MaxFrameLength;
            switch (captureMods.FilterFrameLength)
            {
                case CaptureFilterMode.Include:
                    return inRange;
                case CaptureFilterMode.Exclude:
                    return !inRange;
                default:
                    return true;
            }
        }

        private static int HighestSpeed(TrafficPortCapabilities caps)
        {
            if ((caps & TrafficPortCapabilities.s10Gbps) != 0)
                return 10000;
            if ((caps & TrafficPortCapabilities.s1Gbps) != 0)
                return 1000;
            return 100;
        }

        internal int SpeedMbps { get { return speedMbps; } }

        #endregion

        #region Counters

        public ulong RxByteRate { get { return rxByteRate; } }
        public ulong RxByteRateWithOverhead { get { return rxByteRateWithOverhead; } }
        public ulong RxCrcErrors { get { return 0; } }
        public ulong RxFragmentedOrUndersized { get { return rxUndersizedRead; } }
        public ulong RxFrameRate { get { return rxFrameRate; } }
        public ulong RxFrames { get { return rxFramesRead; } }
        public ulong RxOversizeErrors { get { return rxOversizeRead; } }
        public ulong TxByteRate { get { return txByteRate; } }
        public ulong TxFrameRate { get { return txFrameRate; } }
        public ulong TxFrames { get { return txFramesRead; } }

        public void ResetCounters()
        {
            lock (sync)
            {
                txFrames = txBytes = rxFrames = rxBytes = rxUndersized = rxOversize = 0;
                txFramesRead = txBytesRead = rxFramesRead = rxBytesRead = rxUndersizedRead = rxOversizeRead = 0;
                txFrameRate = txByteRate = rxFrameRate = rxByteRate = rxByteRateWithOverhead = 0;
                for (int i = 0; i < triggers.Length; i++)
                    triggerCounts[i] = triggerReadings[i] = triggerRates[i] = 0;
                lastUpdateTicks = clock.ElapsedTicks;
            }
            TrafficPortEventSink.LogResetCounters(this);
        }

        public void ResetCounters(int delay)
        {
            Thread.Sleep(delay);
            ResetCounters();
        }

        /// <summary>
        /// Takes new readings; rates are the change since the previous readings per second.
        /// </summary>
        public void UpdateCounters()
        {
            lock (sync)
            {
                long now = clock.ElapsedTicks;
                double seconds = Math.Max((now - lastUpdateTicks) / (double)Stopwatch.Frequency, 1e-6);
                txFrameRate = (ulong)((txFrames - txFramesRead) / seconds);
                txByteRate = (ulong)((txBytes - txBytesRead) / seconds);
                rxFrameRate = (ulong)((rxFrames - rxFramesRead) / seconds);
                rxByteRate = (ulong)((rxBytes - rxBytesRead) / seconds);
                // On the wire each frame also carries FCS, preamble and inter-frame gap.
                rxByteRateWithOverhead = rxByteRate + rxFrameRate * LoopbackTestStream.WireOverhead;
                for (int i = 0; i < triggers.Length; i++)
                {
                    triggerRates[i] = (ulong)((triggerCounts[i] - triggerReadings[i]) / seconds);
                    triggerReadings[i] = triggerCounts[i];
                }
                txFramesRead = txFrames;
                txBytesRead = txBytes;
                rxFramesRead = rxFrames;
                rxBytesRead = rxBytes;
                rxUndersizedRead = rxUndersized;
                rxOversizeRead = rxOversize;
                lastUpdateTicks = now;
            }
            TrafficPortEventSink.LogUpdateCounters(this, null, true);
        }

        public void UpdateCounters(int delay)
        {
            Thread.Sleep(delay);
            UpdateCounters();
        }

        /// <summary>
        /// Packet-group statistics are the stream counters here, so they are updated too.
        /// </summary>
        public void UpdateCounters(bool isStopPacketGroup)
        {
            UpdateCounters();
            foreach (var stream in GetAllTestStreams())
                stream.UpdateCounter();
        }

        public void UpdateCounters(int delay, bool isStopPacketGroup)
        {
            Thread.Sleep(delay);
            UpdateCounters(isStopPacketGroup);
        }

        /// <summary>
        /// Polls the received-frame count every 10 ms until it reaches value or the time runs out.
        /// </summary>
        public ulong WaitCounterValue(ulong value, uint msTimeout)
        {
            var sw = Stopwatch.StartNew();
            UpdateCounters();
            while (RxFrames < value && sw.ElapsedMilliseconds < msTimeout)
            {
                Thread.Sleep(10);
                UpdateCounters();
            }
            return RxFrames;
        }

        public void WaitForCounterUpdate()
        {
            TrafficPortEventSink.LogWaitForCounterUpdate(this, 0);
            UpdateCounters();
        }

        /// <summary>
        /// Waits (at most 5 s) until no burst of this port's streams is still being sent.
        /// </summary>
        public void WaitForTrafficToStabilize()
        {
            TrafficPortEventSink.LogWaitForTrafficToStabilize(this, 0);
            var sw = Stopwatch.StartNew();
            while (GetAllTestStreams().Cast<LoopbackTestStream>().Any(s => s.IsBursting) && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
        }

        #endregion

        #region Capture

        public Frame[] GetCapturedFrames(int maxToGet)
        {
            Frame[] frames;
            lock (sync)
                frames = captured.Take(maxToGet).ToArray();
            TrafficPortEventSink.LogGetCapturedFrames(this, maxToGet, frames);
            return frames;
        }

        public Frame[] GetCapturedFrames()
        {
            return GetCapturedFrames(int.MaxValue);
        }

        public Frame[] DequeueCapturedFrames(int maxToGet)
        {
            Frame[] frames;
            lock (sync)
            {
                frames = captured.Take(maxToGet).ToArray();
                captured.RemoveRange(0, frames.Length);
            }
            TrafficPortEventSink.LogDequeueCapturedFrames(this, maxToGet, frames);
            return frames;
        }

        public Frame[] DequeueCapturedFrames()
        {
            return DequeueCapturedFrames(int.MaxValue);
        }

        public void StartCapture()
        {
            StartCapture(new CaptureMods());
        }

        /// <summary>
        /// Starts a new capture: earlier captured frames are dropped.
        /// </summary>
        public void StartCapture(CaptureMods mods)
        {
            lock (sync)
            {
                captured.Clear();
                captureMods = mods ?? new CaptureMods();
                captureStartTicks = clock.ElapsedTicks;
                capturing = true;
            }
            TrafficPortEventSink.LogStartCapture(this, captureMods);
        }

        public void StopCapture()
        {
            lock (sync)
                capturing = false;
            TrafficPortEventSink.LogStopCapture(this);
        }

        public int GetCapturedCount()
        {
            int count;
            lock (sync)
                count = captured.Count;
            TrafficPortEventSink.LogGetCapturedCount(this, count);
            return count;
        }

        #endregion

        #region Link

        public bool IsLinked()
        {
            // A port always has a cable: to its peer, or looped back to itself.
            bool linked = Peer != null;
            TrafficPortEventSink.LogIsLinked(this, linked);
            return linked;
        }

        public int? GetLinkSpeedInMbps()
        {
            int? speed = IsLinked() ? speedMbps : (int?)null;
            TrafficPortEventSink.LogGetLinkSpeedInMbps(this, speed);
            return speed;
        }

        public TrafficPortCapabilities GetCapabilities()
        {
            return capabilities;
        }

        public bool HasCapability(TrafficPortCapabilities type)
        {
            return (capabilities & type) == type;
        }

        public void NotifyLinkSpeedChanged()
        {
        }

        public void PortNegotiate(PortNegotiation mode, PortSpeed speed, PortDuplex duplex, PortFlowControl flow)
        {
            TrafficPortEventSink.LogPortNegotiate(this, mode, speed, duplex, flow);
            if (mode == PortNegotiation.Auto)
            {
                speedMbps = HighestSpeed(capabilities);
            }
            else
            {
                switch (speed)
                {
                    case PortSpeed.Mbps10: speedMbps = 10; break;
                    case PortSpeed.Mbps100: speedMbps = 100; break;
                    case PortSpeed.Gbps10: speedMbps = 10000; break;
                    default: speedMbps = 1000; break;
                }
            }
            flowControl = flow == PortFlowControl.Enabled;
        }

        public void SetAutoNegotiate()
        {
            TrafficPortEventSink.LogSetAutoNegotiation(this, TrafficPortAdvertisements.None, null);
            speedMbps = HighestSpeed(capabilities);
        }

        /// <summary>
        /// The link comes up at the fastest advertised speed.
        /// </summary>
        public void SetAutoNegotiation(TrafficPortAdvertisements flags, PortFlowControl flow)
        {
            TrafficPortEventSink.LogSetAutoNegotiation(this, flags, flow);
            if ((flags & (TrafficPortAdvertisements.Mb1000FullDuplex | TrafficPortAdvertisements.Mb1000HalfDuplex)) != 0)
                speedMbps = 1000;
            else if ((flags & (TrafficPortAdvertisements.Mb100FullDuplex | TrafficPortAdvertisements.Mb100HalfDuplex)) != 0)
                speedMbps = 100;
            else if (flags != TrafficPortAdvertisements.None)
                speedMbps = 10;
            flowControl = flow == PortFlowControl.Enabled;
        }

        public bool IsFlowControlEnabled()
        {
            TrafficPortEventSink.LogIsFlowControlEnabled(this, flowControl);
            return flowControl;
        }

        public void EnableFlowControl()
        {
            TrafficPortEventSink.LogEnableFlowControl(this);
            flowControl = true;
        }

        public void DisableFlowControl()
        {
            TrafficPortEventSink.LogDisableFlowControl(this);
            flowControl = false;
        }

        public void SetPortMode(EthPortMode mode)
        {
            portMode = mode;
        }

        public EthPortMode GetPortMode()
        {
            return portMode;
        }

        public void SetTransmitClockSource(TransmitClockSource clock)
        {
            clockSource = clock;
        }

        public TransmitClockSource GetTransmitClockSource()
        {
            return clockSource;
        }

        #endregion

        #region Streams

        public ITestStream GetTestStream(string name)
        {
            lock (streams)
                return streams[name];
        }

        public IEnumerable<ITestStream> GetAllTestStreams()
        {
            lock (streams)
                return streams.Values.ToArray();
        }

        /// <summary>
        /// With no destination ports the stream's frames go to the peer. A name already in use
        /// throws, as on a generator.
        /// </summary>
        public ITestStream AddTestStream(string name, IPacket fr, FrameMods frameMods, params ITrafficPort[] destPort)
        {
            var stream = new LoopbackTestStream(name, this, fr, frameMods, destPort);
            lock (streams)
                streams.Add(name, stream);
            return stream;
        }

        public void RemoveTestStream(string name)
        {
            LoopbackTestStream stream;
            lock (streams)
            {
                if (!streams.TryGetValue(name, out stream))
                    return;
                streams.Remove(name);
            }
            stream.Stop();
        }

        public void RemoveAllTestStreams()
        {
            foreach (var stream in GetAllTestStreams())
                RemoveTestStream(stream.StreamName);
        }

        public void SetDestPorts(string name, ITrafficPort[] newDestPort)
        {
            ((LoopbackTestStream)GetTestStream(name)).DestPorts = newDestPort;
        }

        public void SendFrames(IPacket fr, int burstCount)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(1), new FrameMods());
        }

        public void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg)
        {
            SendFrames(fr, burstCount, ipg, new FrameMods());
        }

        /// <summary>
        /// Replaces the port-based stream. A burstCount of 0 sends continuously until
        /// StopTransmit.
        /// </summary>
        public void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg, FrameMods frameMods)
        {
            SendFrames(new[] { new StreamDescriptor(fr, frameMods, ipg) }, burstCount);
        }

        public void SendFrames(IPacket fr, int burstCount, double txRate)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(txRate), new FrameMods());
        }

        public void SendFrames(IPacket fr, int burstCount, double txRate, FrameMods frameMods)
        {
            SendFrames(fr, burstCount, new TrafficRatePercent(txRate), frameMods);
        }

        public void SendFrames(ProtocolDataBase header, int burstCount, ITrafficRate ipg, FrameMods frameMods)
        {
            throw new NotSupportedException("The loopback port sends frames given as bytes only");
        }

        public IEnumerable<IStream> SendFrames(IEnumerable<StreamDescriptor> streams, int burstCount)
        {
            var descriptors = streams.ToArray();
            TrafficPortEventSink.LogSendStreams(this, descriptors, burstCount);
            var sent = new List<IStream>();
            for (int i = 0; i < descriptors.Length; i++)
            {
                string name = PortBasedStreamName + (i == 0 ? string.Empty : i.ToString());
                RemoveTestStream(name);
                var stream = (LoopbackTestStream)AddTestStream(name, descriptors[i].Frame, descriptors[i].FrameMods);
                stream.SetStreamRate(descriptors[i].Ipg);
                if (burstCount > 0)
                    stream.Burst(burstCount);
                else
                    stream.Start();
                sent.Add(stream);
            }
            return sent;
        }

        public void StartTransmit()
        {
            Generator.StartStreams(GetAllTestStreams());
        }

        public void StopTransmit()
        {
            TrafficPortEventSink.LogStopTransmit(this);
            Generator.StopStreams(GetAllTestStreams());
        }

        public void CommitToHardware()
        {
        }

        #endregion

        #region Triggers

        public void ConfigureTriggers(IEnumerable<TriggerDescriptor> triggers)
        {
            var list = triggers.ToArray();
            TrafficPortEventSink.LogConfigureTriggers(this, list);
            lock (sync)
            {
                this.triggers = list;
                triggerCounts = new ulong[list.Length];
                triggerReadings = new ulong[list.Length];
                triggerRates = new ulong[list.Length];
            }
        }

        public void ClearTriggers()
        {
            TrafficPortEventSink.LogClearTriggers(this);
            ConfigureTriggers(new TriggerDescriptor[0]);
        }

        /// <summary>
        /// Frames that matched trigger idx as of the last UpdateCounters.
        /// </summary>
        public TriggerStatistics GetTriggerStatistics(int idx)
        {
            TriggerStatistics stats;
            lock (sync)
                stats = new TriggerStatistics(triggerReadings[idx], triggerRates[idx]);
            TrafficPortEventSink.LogGetTriggerStatistics(this, idx, stats);
            return stats;
        }

        #endregion

        public void ResetPort()
        {
            TrafficPortEventSink.LogResetPort(this);
            RemoveAllTestStreams();
            ClearTriggers();
            lock (sync)
            {
                captured.Clear();
                capturing = false;
            }
            ResetCounters();
            speedMbps = HighestSpeed(capabilities);
            flowControl = false;
            portMode = EthPortMode.LAN;
            clockSource = TransmitClockSource.INTERNAL;
        }

        public MacAddress UniqueMac()
        {
            return UniqueMac("000000");
        }

        /// <summary>
        /// first6 hex digits, then the port number and a count that grows on every call.
        /// </summary>
        public MacAddress UniqueMac(string first6)
        {
            int port = (Address as LoopbackPortAddress) != null ? ((LoopbackPortAddress)Address).PortNumber : 0;
            long low = ((long)(port & 0xFF) << 16) | (uint)(Interlocked.Increment(ref macCounter) & 0xFFFF);
            return new MacAddress((Convert.ToInt64(first6, 16) << 24) | low);
        }

        public ITrafficPort GetTrafficEndPoint()
        {
            return this;
        }

        public string GetDescription()
        {
            return "Loopback port " + Address.GetDescription();
        }

        public override bool Equals(object obj)
        {
            var other = obj as LoopbackTrafficPort;
            return other != null && other.Address.Equals(Address);
        }

        public override int GetHashCode()
        {
            return Address.GetHashCode();
        }
    }
}
