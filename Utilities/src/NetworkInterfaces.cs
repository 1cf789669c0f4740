using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Utilities
{
    /// <summary>
    /// Questions about this machine's network interfaces.
    /// </summary>
    public static class NetworkInterfaces
    {
        /// <summary>
        /// The local IPv4 address this machine would use to reach remote: first an address of an
        /// interface that is up and whose subnet holds remote, else the source address the
        /// routing table picks (asked by connecting a UDP socket, which sends nothing). Null when
        /// there is no route.
        /// </summary>
        public static IpAddress FindLocal(IpAddress remote)
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback))
                {
                    foreach (UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (info.Address.AddressFamily != AddressFamily.InterNetwork || info.IPv4Mask == null)
                        {
                            continue;
                        }
                        uint local = new IpAddress(info.Address.GetAddressBytes()).Address;
                        uint mask = new IpAddress(info.IPv4Mask.GetAddressBytes()).Address;
                        if (mask != 0 && (local & mask) == (remote.Address & mask))
                        {
                            return new IpAddress(local);
                        }
                    }
                }
            }
            catch (NetworkInformationException)
            {
                // Fall through to the routing table.
            }
            catch (NotImplementedException)
            {
            }

            try
            {
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Connect(new IPAddress(remote.ToArray()), 9);
                    return new IpAddress(((IPEndPoint)socket.LocalEndPoint).Address.GetAddressBytes());
                }
            }
            catch (SocketException)
            {
                return null;
            }
        }
    }
}
