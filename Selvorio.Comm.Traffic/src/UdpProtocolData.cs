/*
 * Describes a UDP layer in the protocol chain with destination and source ports, both 1024 when
 * the short constructor is used.
 */
namespace Selvorio.Comm.Traffic
{
    public class UdpProtocolData : ProtocolDataBase
    {
        public UdpProtocolData(ProtocolDataBase nextHeader)
            : base(ProtocolName.Udp, nextHeader)
        {
            DestPort = 1024;
            SourcePort = 1024;
        }
        /// <summary>
        /// The destination port comes before the source port in the arguments.
        /// </summary>
        public UdpProtocolData(ProtocolDataBase nextHeader, ushort destPort, ushort sourcePort)
            : base(ProtocolName.Udp, nextHeader)
        {
            DestPort = destPort;
            SourcePort = sourcePort;
        }
        public ushort DestPort { get; set; }
        public ushort SourcePort { get; set; }
    }
}
