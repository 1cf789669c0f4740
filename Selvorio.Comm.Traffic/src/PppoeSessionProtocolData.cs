/*
 * Describes a PPPoE session layer in the protocol chain, holding a session ID that is 1 when the
 * short constructor is used.
 */
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class PppoeSessionProtocolData : ProtocolDataBase
    {
        public ushort SessionId { get; set; }
        public PppoeSessionProtocolData(ProtocolDataBase nextHeader)
            : base(ProtocolName.PppoeSession, nextHeader)
        {
            SessionId = 1;
        }
        public PppoeSessionProtocolData(ProtocolDataBase nextHeader, ushort sessionId)
            : base(ProtocolName.PppoeSession, nextHeader)
        {
            SessionId = sessionId;
        }
    }
}
