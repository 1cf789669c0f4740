namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// This represents a functional stream.   It doesn't not 
    /// care about the pattern of the traffic necessarily but 
    /// cares about the widget used to create it.   One might
    /// use the <see ref="CF"/> widget to create varying subnet 
    /// traffic for ARP learning tests but still use this interface
    /// to control and monitor that stream.
    /// </summary>
    public interface ITestStream
    {
        /// <summary>
        /// The Tx and Rx values are readings from the last counter update. Call UpdateCounter or
        /// ResetCounter to change them.
        /// </summary>
        ulong TxBitRate { get; }
        ulong TxFrameCount { get; }
        ulong TxFrameRate { get; }
        ulong TxOctetCount { get; }
        ulong TxOctetRate { get; }
        ulong TxL1BitRate { get; }
        ulong TxL1BitCount { get; }
        ulong TxBitCount { get; }
        double RxAverageJitter { get; }
        double RxAverageLatency { get; }
        ulong RxBitRate { get; }
        ulong RxDroppedFrameCount { get; }
        double RxDroppedFramePercent { get; }
        double RxDroppedFramePercentRate { get; }
        ulong RxDroppedFrameRate { get; }
        ulong RxFcsErrorFrameCount { get; }
        ulong RxFcsErrorFrameRate { get; }
        ulong RxFrameCount { get; }
        ulong RxFrameRate { get; }
        double RxMaxJitter { get; }
        double RxMaxLatency { get; }
        double RxMinJitter { get; }
        double RxMinLatency { get; }
        ulong RxOctetCount { get; }
        ulong RxOctetRate { get; }
        double RxTotalJitter { get; }
        double RxTotalJitterRate { get; }
        ulong RxBitCount { get; }
        ulong RxL1BitRate { get; }
        ulong RxL1BitCount { get; }
        /// <summary>
        /// Field modifications applied to each generated frame, which vary the headers from packet
        /// to packet.
        /// </summary>
        FrameMods StreamMods { get; set; }
        string StreamName { get; }
        /// <summary>
        /// Generator connection that owns this stream. It is the one to use when starting or
        /// stopping several streams together.
        /// </summary>
        ITrafficGeneratorComm Comm { get; }

        void SetStreamRate(ITrafficRate rate);
        void SuspendStream(bool suspend);
        void Stop();
        void Start();

        void Burst(int frameCount);
        void SetStream(StreamDescriptor descriptor);
        /// <summary>
        /// The index chooses which stream's counters to read. It defaults to 0 for a single stream.
        /// </summary>
        void UpdateCounter(int streamIndex = 0);
        void ResetCounter();
    }
}
