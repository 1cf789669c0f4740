/*
 * Finds this machine's IPv4 addresses by a DNS lookup of its own host name, drops duplicates and
 * sorts them by IpAddress ordering. The lowest address is the default, and a mask picks one
 * sharing a subnet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Utilities
{
    public static class HostAddressFinder
    {
        public static IpAddress GetDefaultHostIP()
        {
            var ipAddresses = GetAllHostIPs();
            // With no IPv4 address, IpAddress.Default is returned instead of an exception.
            if (ipAddresses.Count == 0) return IpAddress.Default;
            return ipAddresses[0];
        }

        public static List<IpAddress> GetAllHostIPs()
        {
            var ips = new HashSet<IpAddress>();
            string strHostName = Dns.GetHostName();

            foreach (IPAddress ipAddress in Dns.GetHostAddresses(strHostName))
            {
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    ips.Add(IpAddress.Parse(ipAddress.ToString()));
                }
            }

            return ips.OrderBy(i => i).ToList();
        }

        public static IpAddress GetIpSameSubnet(IpAddress ipAddress, IpAddress mask)
        {
            foreach (var i in GetAllHostIPs())
            {
                // Host and target are masked alike, so equal results mean the same subnet; DNS is
                // queried again on every call.
                if ((i.Address & mask.Address) == (ipAddress.Address & mask.Address))
                {
                    return i;
                }
            }

            return IpAddress.Default;
        }
    }
}
