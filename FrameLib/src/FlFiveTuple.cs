/*
 * Carries one flow's addresses, ports and protocol for building test frames. It holds either an
 * IPv4 pair or an IPv6 pair: the constructors set the other family to null, and IsIpv6 then
 * decides which pair Reverse, Clone and ToString use. The parameterless constructor starts with
 * empty IPv4 addresses, zero ports and protocol 0.
 */
using System;
using System.Text;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Holds common elements of IP and TCP/UDP (and IPv6 and TCP/UDP) frames to make
    /// creating test cases simpler.
    /// </summary>
    public class FlFiveTuple : ICloneable
    {
        public IpAddress SourceIp { get; set; }
        public IpAddress DestIp { get; set; }
        public Ipv6Address SourceIpv6 { get; set; }
        public Ipv6Address DestIpv6 { get; set; }
        public ushort SourcePort { get; set; }
        public ushort DestPort { get; set; }
        public byte Protocol { get; set; }

        /// <summary>
        /// Either IPv6 address being non-null switches every method below to the IPv6 pair, and the
        /// IPv4 fields are then ignored.
        /// </summary>
        public bool IsIpv6 { get { return SourceIpv6 != null || DestIpv6 != null; } }

        public FlFiveTuple()
        {
            SourceIp = new IpAddress();
            DestIp = new IpAddress();
            SourceIpv6 = null;
            DestIpv6 = null;
            SourcePort = 0;
            DestPort = 0;
            Protocol = 0;
        }

        public FlFiveTuple(IpAddress sourceIp, IpAddress destIp, ushort sourcePort, ushort destPort,
            byte protocol)
        {
            this.SourceIp = sourceIp;
            this.DestIp = destIp;
            this.SourceIpv6 = null;
            this.DestIpv6 = null;
            this.SourcePort = sourcePort;
            this.DestPort = destPort;
            this.Protocol = protocol;
        }

        /// <summary>
        /// Leaves the IPv4 addresses null, so code that reads SourceIp or DestIp directly must
        /// check IsIpv6 first.
        /// </summary>
        public FlFiveTuple(Ipv6Address sourceIp, Ipv6Address destIp, ushort sourcePort, ushort destPort,
            byte protocol)
        {
            this.SourceIp = null;
            this.DestIp = null; 
            this.SourceIpv6 = sourceIp;
            this.DestIpv6 = destIp;
            this.SourcePort = sourcePort;
            this.DestPort = destPort;
            this.Protocol = protocol;
        }

        /// <summary>
        /// Builds the return direction by swapping both addresses and ports, e.g. source port 1234
        /// and dest port 80 become 80 and 1234; the protocol is unchanged.
        /// </summary>
        public FlFiveTuple Reverse()
        {
            if (IsIpv6)
            {
                return new FlFiveTuple(DestIpv6.Clone(), SourceIpv6.Clone(), DestPort, SourcePort, Protocol);
            }
            else
            {
                return new FlFiveTuple(DestIp.Clone(), SourceIp.Clone(), DestPort, SourcePort, Protocol);
            }
        }

        /// <summary>
        /// The addresses are copied through their own Clone, so the copy does not share address
        /// objects, and the result holds only the family that IsIpv6 picked.
        /// </summary>
        public object Clone()
        {
            if (IsIpv6)
            {
                return new FlFiveTuple(SourceIpv6.Clone(), DestIpv6.Clone(), SourcePort, DestPort, Protocol);
            }
            else
            {
                return new FlFiveTuple(SourceIp.Clone(), DestIp.Clone(), SourcePort, DestPort, Protocol);
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Source IP: " + (IsIpv6 ? SourceIpv6.ToString() : SourceIp.ToString()));
            sb.AppendLine("Dest IP: " + (IsIpv6 ? DestIpv6.ToString() : DestIp.ToString()));
            sb.AppendLine("Source Port: " + SourcePort);
            sb.AppendLine("Dest Port: " + DestPort);
            // The protocol prints as two hex digits, e.g. 6 shows as 0x06 and 17 as 0x11.
            sb.AppendLine("Protocol: 0x" + Protocol.ToString("X2"));
            return sb.ToString();
        }
    }
}
