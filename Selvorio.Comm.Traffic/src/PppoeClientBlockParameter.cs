namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Client-side settings for an emulated PPPoE block, adding discovery and authentication retry
    /// limits.
    /// </summary>
    public class PppoeClientBlockParameter : PppoeBlockParameter
    {
        public PppoeClientBlockParameter()
            : base()
        {
            // The retry count is at ushort.MaxValue, which is 65535, but it takes effect only once
            // EnableAutoRetry is set.
            AutoRetryCount = ushort.MaxValue;
            ChapAckTimeout = 3;
            ChapChalRequestTimeout = 3;
            EnableAutoRetry = false;
            MaxPapRequestAttempts = 10;
            // PADI and PADR each default to 10 attempts with 3 seconds between them.
            PadiMaxAttempts = 10;
            PadiTimeout = 3;
            PadrMaxAttempts = 10;
            PadrTimeout = 3;
            PapRequestTimeout = 3;
            // A single CHAP reply attempt by default, unlike the other attempt limits of 10.
            MaxChapRequestReplyAttempts = 1;
        }

        /// <summary>
	    /// Maximum number of session retry for a PPPoE client when a session fails or a tear down is initiated by a server
	    /// </summary>
        public ushort AutoRetryCount { get; set; }

        /// <summary>
	    /// Delay in seconds the client will wait for the CHAP-Ack after having replied to a CHAP-Challenge
	    /// </summary>
        public ushort ChapAckTimeout { get; set; }

        /// <summary>
	    /// Delay in seconds the client will wait for the CHAP-Response after having sent a CHAP-Challenge
	    /// </summary>
        public ushort ChapChalRequestTimeout { get; set; }

        /// <summary>
	    /// Enable/Disable the client retry feature
	    /// </summary>
        public bool EnableAutoRetry { get; set; }

        /// <summary>
        /// Limit on CHAP reply attempts, with a default of 1.
        /// </summary>
        public ushort MaxChapRequestReplyAttempts { get; set; }

        /// <summary>
	    /// Maximum number of attempts the PPPoE client will retry sending a PAP request after not receiving back a response
	    /// </summary>
        public ushort MaxPapRequestAttempts { get; set; }

        /// <summary>
	    /// How many times to re-attempt the session negotiation before the PPPoE client give up waiting for a PADO discovery packet
	    /// </summary>
        public ushort PadiMaxAttempts { get; set; }

        /// <summary>
	    /// Delay in seconds the PPPoE client will wait for a PADO, before retrying to discover the server again
	    /// </summary>
        public ushort PadiTimeout { get; set; }

        /// <summary>
	    /// How many times to re-attempt the session negotiation before the PPPoE client give up waiting a PADS discovery packet
	    /// </summary>
        public ushort PadrMaxAttempts { get; set; }

        /// <summary>
	    /// Delay in seconds the PPPoE client will wait for PADS
	    /// </summary>
        public ushort PadrTimeout { get; set; }

        /// <summary>
	    /// Delay in seconds the PPPoE client will wait for an acknowledgment to sending a PAP authentication request
	    /// </summary>
        public ushort PapRequestTimeout { get; set; }
    }
}
