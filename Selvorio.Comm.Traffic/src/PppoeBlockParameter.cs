using System;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Shared defaults for emulated PPPoE client and server blocks; the derived constructors add
    /// their role-specific settings on top.
    /// </summary>
    public abstract class PppoeBlockParameter
    {
        public PppoeBlockParameter()
        {
            Authentication = Authentication.NONE;
            // An echo period of zero together with EnableEchoRequest false leaves echo generation
            // off by default.
            EchoRequestGenFreq = 0;
            EnableEchoRequest = false;
            EnableMagicNum = false;
            EnableMaxPayloadTag = false;
            EnableMpls = false;
            EnableMruNegotiation = false;
            EnableOsi = false;
            EnableRelayAgent = false;
            // The two include flags default to true but have an effect only once EnableRelayAgent
            // is turned on.
            IncludeRelayAgentInPadi = true;
            IncludeRelayAgentInPadr = true;
            IncludeTxChapId = true;
            IpcpEncap = IpcpEncap.IPV4;
            // Configure-Request and Terminate-Request default to 10 attempts with a 3 second wait
            // each.
            LcpConfigRequestMaxAttempts = 10;
            LcpConfigRequestTimeout = 3;
            LcpTermRequestMaxAttempts = 10;
            LcpTermRequestTimeout = 3;
            // Zero turns off giving up on unanswered echo requests.
            MaxEchoRequestAttempts = 0;
            MaxNaks = 5;
            MaxPayloadBytes = 1500;
            // The MRU is 8 bytes below the 1500-byte maximum payload, giving 1492. If
            // MaxPayloadBytes changes, update this as well, because it is not derived.
            MruSize = 1500 - 8;//PPPoE都减去8
            NcpConfigRequestMaxAttempts = 10;
            NcpConfigRequestTimeout = 3;
            // Default PAP/CHAP credentials; override them for a real peer.
            Password = "Selvorio";
            Protocol = PPPoEProtocol.PPPOE;
            // No relay agent MAC by default; set one before enabling the relay agent tag if it is
            // needed.
            RelayAgentMacAddr = null;
            RelayAgentType = RelayAgentType.RFC_2516;
            RemoteOrSessionId = "remote";
            ServiceName = "";
            // 65535 emulated devices unless a smaller count is set.
            TotalClients = 65535;
            UsePartialBlockState = false;
            Username = "Selvorio";
        }

        /// <summary>
	    /// Authentication on the emulated session
	    /// </summary>
        public Authentication Authentication { get; set; }

        /// <summary>
	    /// PPP Echo Request period in seconds
	    /// </summary>
        public ushort EchoRequestGenFreq { get; set; }

        /// <summary>
	    /// Enable/Disable the generation of PPP Echo Requests
	    /// </summary>
        public bool EnableEchoRequest { get; set; }

        /// <summary>
	    /// PPP Magic Number Negotiation Flag
	    /// </summary>
        public bool EnableMagicNum { get; set; }

        /// <summary>
	    /// PPP Maximum Payload Negotiation Flag
	    /// </summary>
        public bool EnableMaxPayloadTag { get; set; }

        /// <summary>
	    /// Enable/Disable MPLS negotiation
	    /// </summary>
        public bool EnableMpls { get; set; }

        /// <summary>
	    /// PPP MRU Negotiation flag
	    /// </summary>
        public bool EnableMruNegotiation { get; set; }

        /// <summary>
	    /// To enable OSI Link Control Protocol (LCP-OSI)
	    /// </summary>
        public bool EnableOsi { get; set; }

        /// <summary>
	    /// To allow relay agent(s) as intermediate devices between the emulated device and server
	    /// </summary>
        public bool EnableRelayAgent { get; set; }

        /// <summary>
	    /// enable IncludeRelayAgentInPADI
	    /// </summary>
        public bool IncludeRelayAgentInPadi { get; set; }

        /// <summary>
	    /// enable IncludeRelayAgentInPADR
	    /// </summary>
        public bool IncludeRelayAgentInPadr { get; set; }

        /// <summary>
	    /// enable TxChapId
	    /// </summary>
        public bool IncludeTxChapId { get; set; }

        /// <summary>
	    /// IPCP Encapsulation
	    /// </summary>
        public IpcpEncap IpcpEncap { get; set; }

        /// <summary>
	    /// Maximum number of Configure-Request that can be sent by the emulated device
	    /// and not yet answered before giving up
	    /// </summary>
        public ushort LcpConfigRequestMaxAttempts { get; set; }

        /// <summary>
	    /// Delay in seconds the emulated device will wait for an acknowledgment to a PPP Configure-request
	    /// </summary>
        public ushort LcpConfigRequestTimeout { get; set; }

        /// <summary>
	    /// Maximum number of Terminate-Request that can be sent by the emulated device
	    /// and not yet answered before giving up
	    /// </summary>
        public ushort LcpTermRequestMaxAttempts { get; set; }

        /// <summary>
	    /// Delay in seconds the emulated device will wait for an acknowledgment to a PPP Terminate-request
	    /// </summary>
        public ushort LcpTermRequestTimeout { get; set; }

        /// <summary>
	    /// Number of unanswered Echo Request after which the device will
	    /// stop the negotiation and attempt to terminate the session (or local disconnect) (0 == disable)
	    /// </summary>
        public ushort MaxEchoRequestAttempts { get; set; }

        /// <summary>
	    /// Maximum number of negotiation attempts before giving up
	    /// </summary>
        public ushort MaxNaks { get; set; }

        /// <summary>
	    /// Maximum Payload value
	    /// </summary>
        public ushort MaxPayloadBytes { get; set; }

        /// <summary>
	    /// Maximum Receive Unit
	    /// </summary>
        public ushort MruSize { get; set; }

        /// <summary>
	    /// Maximum number of IPCP or I3CP (IA) frames that are retransmitted when the peer doesn't reply
	    /// </summary>
        public ushort NcpConfigRequestMaxAttempts { get; set; }

        /// <summary>
	    /// Delay in seconds the emulated device will wait for an acknowledgment to a IPCP or I3CP (IA) Configure-request
	    /// </summary>
        public ushort NcpConfigRequestTimeout { get; set; }

        /// <summary>
	    /// Password that will be use for PAP authentication
	    /// </summary>
        public string Password { get; set; }

        /// <summary>
	    /// Protocol Type
	    /// </summary>
        public PPPoEProtocol Protocol { get; set; }

        /// <summary>
	    /// MAC that will be use for the optional Relay-Agent-MAC tag in the PPPoE discovery packets
	    /// </summary>
        public MacAddress RelayAgentMacAddr { get; set; }

        /// <summary>
	    /// RFC that define the format in which the relay agent tag data should be embedded in the PPPoE discovery packets
	    /// </summary>
        public RelayAgentType RelayAgentType { get; set; }

        /// <summary>
        /// Defaults to "remote"; no other meaning is defined here.
        /// </summary>
        public string RemoteOrSessionId { get; set; }

        /// <summary>
	    /// service name value (30 char max) to be used as a string that is attached to the ISO layer 7
	    /// PPPoE discovery messages (PADI, PADR, PADS)
	    /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
	    /// Number of emulated devices created.     
	    /// </summary>
        public uint TotalClients { get; set; }

        /// <summary>
	    /// Enabler to toggle use of PppoeSessionByteBlocks
	    /// </summary>
        public bool UsePartialBlockState { get; set; }

	    /// <summary>
	    /// PPPoE username that will be use for authentication
	    /// </summary>
        public string Username { get; set; }
    }
}
