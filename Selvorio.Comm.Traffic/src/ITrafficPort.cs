/*
 * Contract for one traffic generator port, covering counters, frame capture, link state,
 * negotiation, flow control, triggers, clock and port mode, and sending traffic either as frame
 * bursts or as named test streams. SendMode is the only settable property; every counter is
 * read-only and is driven through the ResetCounters and UpdateCounters overloads.
 */
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public interface ITrafficPort
    {
        TrafficSendMode SendMode { get; set; }

        ulong RxByteRate { get; }
        ulong RxByteRateWithOverhead { get; }
        ulong RxCrcErrors{ get; }
        ulong RxFragmentedOrUndersized { get; }
        ulong RxFrameRate { get; }
        ulong RxFrames { get; }
        ulong RxOversizeErrors { get; }
        ulong TxByteRate { get; }
        ulong TxFrameRate { get; }
        ulong TxFrames { get; }

        ITrafficPortAddress Address { get; }

        /// <summary>
        /// Declaring Equals and GetHashCode here adds no real duty, since every class inherits both
        /// from object and so already satisfies them.
        /// </summary>
        bool Equals(object obj);

        int GetHashCode();

        string GetDescription();

        Frame[] GetCapturedFrames(int maxToGet);

        Frame[] GetCapturedFrames();

        Frame[] DequeueCapturedFrames(int maxToGet);

        Frame[] DequeueCapturedFrames();

        void StartCapture();

        void StartCapture(CaptureMods mods);

        void StopCapture();

        int GetCapturedCount();

        bool IsLinked();

        /// <summary>
        /// The nullable return lets an implementation give null instead of a speed.
        /// </summary>
        int? GetLinkSpeedInMbps();

        TrafficPortCapabilities GetCapabilities();

        /// <summary>
        /// The argument is a flags value, so a combined member such as s100And1000Mbit (3) can be
        /// passed.
        /// </summary>
        bool HasCapability(TrafficPortCapabilities type);

        void NotifyLinkSpeedChanged();

        void ResetCounters();

        void ResetCounters(int delay);

        void UpdateCounters();

        void UpdateCounters(int delay);

        void UpdateCounters(bool isStopPacketGroup);

        /// <summary>
        /// The overloads combine an optional int delay and the isStopPacketGroup switch; the
        /// shorter forms leave out one or both.
        /// </summary>
        void UpdateCounters(int delay, bool isStopPacketGroup);

        /// <summary>
        /// The timeout is in milliseconds and, being a uint, cannot be negative.
        /// </summary>
        ulong WaitCounterValue(ulong value, uint msTimeout);

        void WaitForCounterUpdate();

        void WaitForTrafficToStabilize();

        ITestStream GetTestStream(string name);

        IEnumerable<ITestStream> GetAllTestStreams();

        /// <summary>
        /// destPort is a params array, so zero or more destination ports can be listed; the name is
        /// the key later used by GetTestStream, RemoveTestStream and SetDestPorts.
        /// </summary>
        ITestStream AddTestStream(string name, IPacket fr, FrameMods frameMods, params ITrafficPort[] destPort);

        void RemoveTestStream(string name);

        void RemoveAllTestStreams();

        void SendFrames(IPacket fr, int burstCount);

        void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg);

        void SendFrames(IPacket fr, int burstCount, ITrafficRate ipg, FrameMods frameMods);

        /// <summary>
        /// The rate comes either as an ITrafficRate object or as a plain double txRate.
        /// </summary>
        void SendFrames(IPacket fr, int burstCount, double txRate);

        void SendFrames(IPacket fr, int burstCount, double txRate, FrameMods frameMods);

        void SendFrames(ProtocolDataBase header, int burstCount, ITrafficRate ipg, FrameMods frameMods);

        /// <summary>
        /// Only this overload returns anything, as IStream handles whose Stop can be called later.
        /// </summary>
        IEnumerable<IStream> SendFrames(IEnumerable<StreamDescriptor> streams, int burstCount);

        void StartTransmit();

        void StopTransmit();

        void CommitToHardware();

        void PortNegotiate(PortNegotiation mode, PortSpeed speed, PortDuplex duplex, PortFlowControl flow);

        void SetAutoNegotiate();

        /// <summary>
        /// Unlike PortNegotiate, which takes one mode, speed and duplex, this advertises a set of
        /// TrafficPortAdvertisements flags.
        /// </summary>
        void SetAutoNegotiation(TrafficPortAdvertisements flags, PortFlowControl flow);

        bool IsFlowControlEnabled();

        void EnableFlowControl();

        void DisableFlowControl();

        void ConfigureTriggers(IEnumerable<TriggerDescriptor> triggers);

        void ClearTriggers();

        TriggerStatistics GetTriggerStatistics(int idx);

        void ResetPort();

        void SetPortMode(EthPortMode mode);

        void SetTransmitClockSource(TransmitClockSource clock);

        TransmitClockSource GetTransmitClockSource();

        EthPortMode GetPortMode();

        MacAddress UniqueMac();
        MacAddress UniqueMac(string first6);

        void SetDestPorts(string name, ITrafficPort[] newDestPort);

        ITrafficPort GetTrafficEndPoint();
    }
}
