using Utilities;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Server-side settings for an emulated PPPoE block, including the address pool it hands out.
    /// </summary>
    public class PppoeServerBlockParameter : PppoeBlockParameter
    {
        public PppoeServerBlockParameter()
            :base()
        {
            // The CHAP reply and PAP waits are in seconds, matching the other timeouts; challenges
            // are retried up to 10 times.
            ChapReplyTimeout = 3;
            MaxChapRequestChallengeAttempts = 10;
            PapPeerRequestTimeout = 3;
        }

        public ushort ChapReplyTimeout { get; set; }
        public ushort MaxChapRequestChallengeAttempts { get; set; }

        /// <summary>
        /// Delay in seconds the emulated device will wait for an acknowledgment to a PAP authentication request
        /// </summary>
        public ushort PapPeerRequestTimeout { get; set; }
        /// <summary>
        /// StartIpList, NetworkCount and AddrIncrement describe the address pool, and none of them
        /// get a default here.
        /// </summary>
        public IpAddress StartIpList { get; set; }
        public uint NetworkCount { get; set; }
        public uint AddrIncrement { get; set; }
    }
}
