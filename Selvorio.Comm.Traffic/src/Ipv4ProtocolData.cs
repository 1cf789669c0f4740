/*
 * Describes an IPv4 layer in the protocol chain with destination, source and gateway addresses.
 * The short constructor fills these from fixed strings through the IpAddress conversion.
 */
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class Ipv4ProtocolData : ProtocolDataBase
    {
        public Ipv4ProtocolData(ProtocolDataBase nextHeader)
            : base(ProtocolName.Ipv4, nextHeader)
        {
            DestAddr = (IpAddress)"192.0.0.1";
            SourceAddr = (IpAddress)"192.85.1.2";
            Gateway = (IpAddress)"192.85.1.1";
        }
        /// <summary>
        /// The arguments run destination, source, then gateway.
        /// </summary>
        public Ipv4ProtocolData(ProtocolDataBase nextHeader, IpAddress destAddr, IpAddress sourceAddr, IpAddress gateway)
            : base(ProtocolName.Ipv4, nextHeader)
        {
            DestAddr = destAddr;
            SourceAddr = sourceAddr;
            Gateway = gateway;             
        }
        public IpAddress DestAddr { get; set; }
        public IpAddress SourceAddr { get; set; }
        public IpAddress Gateway { get; set; }
    }
}
