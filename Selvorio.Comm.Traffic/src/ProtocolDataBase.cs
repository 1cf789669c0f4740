/*
 * Base for a chain of protocol layers: each layer records its protocol name and the layer it links
 * to, and the link is fixed at construction.
 */
namespace Selvorio.Comm.Traffic
{
    public abstract class ProtocolDataBase
    {
        public ProtocolDataBase(ProtocolName protocolName, ProtocolDataBase nextHeader)
        {
            ProtocolName = protocolName;
            NextHeader = nextHeader;
        }
        public ProtocolName ProtocolName { get; protected set; }
        public ProtocolDataBase NextHeader { get; private set; }        
    }
}
