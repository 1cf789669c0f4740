/*
 * Marks a PPP layer in the protocol chain and carries nothing beyond the next header.
 */
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class PppProtocolData : ProtocolDataBase
    {
        public PppProtocolData(ProtocolDataBase nextHeader)
            : base(ProtocolName.Ppp, nextHeader)
        {
        }                
    }
}
