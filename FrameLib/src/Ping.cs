/*
 * Finds the local IPv4 address that can reach a remote host by pinging it from every local address
 * in parallel. FindLocal starts one task per address, each writing its result into a concurrent
 * dictionary and signalling an auto-reset event; the caller wakes per signal and returns the first
 * success, falling back to NetworkInterfaces.FindLocal when none succeed and strict mode is off.
 * TryPing sends an ICMP echo over a raw socket bound to the local address and, when a socket error
 * occurs, runs the system ping command instead.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using Utilities;
using System.Collections.Generic;
using System.Diagnostics;

namespace FrameLib
{
    public static class Ping
    {
        private const int SocketPort = 0;

        public static IpAddress[] GetLocalIps()
        {
            // Keeps only this host's IPv4 addresses, converted through their string form.
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(ip => ip.AddressFamily == AddressFamily.InterNetwork)
                .Select(ip => new IpAddress(ip.ToString())).ToArray();
        }

        public static IpAddress FindLocal(IpAddress remote, bool isStrictMode = true)
        {
            IpAddress[] localIps = GetLocalIps();

            IDictionary<IpAddress, bool> results = new ConcurrentDictionary<IpAddress, bool>();
            AutoResetEvent pingComplete = new AutoResetEvent(false);

            foreach (IpAddress ip in localIps)
            {
                IpAddress savedIp = ip;
                Task.Factory.StartNew(() =>
                {
                    results[savedIp] = TryPing(savedIp, remote);
                    // If several tasks signal before the caller waits, the signals merge into one
                    // wake; that is harmless because each wake rescans every result.
                    pingComplete.Set();
                });
            }

            // With no local IPv4 addresses the loop never runs and the method goes straight to the
            // final lookup.
            while (localIps.Any(x => !results.ContainsKey(x)))
            {
                pingComplete.WaitOne();
                IpAddress success = results.Keys.FirstOrDefault(x => results[x]);
                if (success != null)
                    return success;
            }

            // Rescan once more: the last result may have landed after the loop's final check.
            if (isStrictMode)
                return results.Keys.FirstOrDefault(x => results[x]);
            else
                return results.Keys.FirstOrDefault(x => results[x]) ?? NetworkInterfaces.FindLocal(remote);
        }

        public static bool TryPing(IpAddress local, IpAddress remote)
        {
            try
            {
                // Send an ICMP packet
                FlLayerIcmpV4 icmpOut = new FlLayerIcmpV4();
                icmpOut.Data = new FlLayerIcmpV4DataEcho(0, 10, new byte[30]);
                icmpOut.FillDynamicFields();

                MemoryStream ms = new MemoryStream();
                IEndianBinaryWriter bw = new EndianBinaryWriter(ms, Endianness.BigEndian);
                icmpOut.Pack(bw);
                byte[] payload = ms.ToArray();

                using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp))
                {
                    // A receive that waits past 3000 ms throws SocketException, which also sends
                    // TryPing to the ping-command fallback.
                    sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);

                    IPEndPoint hostEp = new IPEndPoint(IPAddress.Parse(local.ToString()), SocketPort);
                    IPEndPoint remoteEp = new IPEndPoint(IPAddress.Parse(remote.ToString()), SocketPort);
                    EndPoint ep = remoteEp;

                    byte[] recd = new byte[2056];

                    // Binding to the local address makes the echo leave from it, which is the
                    // address FindLocal is testing.
                    sock.Bind(hostEp);

                    sock.SendTo(payload, remoteEp);
                    FlLayerIpv4 ipv4;
                    FlLayerIcmpV4 icmpIn;
                    // On loopback the socket also receives its own echo request, so read on past
                    // requests until something else arrives or the receive times out.
                    do
                    {
                        int recdBytes = sock.ReceiveFrom(recd, 2056, SocketFlags.None, ref ep);

                        byte[] response = new byte[recdBytes];
                        Array.Copy(recd, response, recdBytes);

                        ms = new MemoryStream(response);

                        IEndianBinaryReader br = new EndianBinaryReader(ms, Endianness.BigEndian);

                        ipv4 = new FlLayerIpv4();
                        // On IPv4 a raw ICMP socket delivers the IP header too, so it is parsed
                        // first and the ICMP layer read from what follows.
                        ipv4.Unpack(br);

                        icmpIn = new FlLayerIcmpV4(br, ipv4);
                    } while (icmpIn.Data is FlLayerIcmpV4DataEcho);

                    if (icmpIn.Data is FlLayerIcmpV4DataEchoReply && ipv4.Source.Equals(remote))
                        return true;

                    return false;
                }
            }
            catch (SocketException)
            {
                try
                {
                    // Using a raw socket requires admin priveleges on Windows, so on Windows we'll just launch the PING command
                    ProcessStartInfo pi = new ProcessStartInfo();
                    pi.FileName = "ping";
                    pi.CreateNoWindow = true;
                    pi.UseShellExecute = false;
                    pi.RedirectStandardOutput = true;
                    // One echo, a 500 ms reply timeout, sent from the local address.
                    pi.Arguments = string.Format("-n 1 -w 500 -S {0} {1}", local.ToString(), remote.ToString());

                    Process p = Process.Start(pi);
                    // Polls every 500 ms up to 60 times, about 30 seconds, before killing the
                    // process.
                    for (int i = 0; i < 60 && !p.HasExited; i++)
                        Thread.Sleep(500);

                    if (!p.HasExited)
                    {
                        p.Kill();
                        return false;
                    }

                    string output = p.StandardOutput.ReadToEnd();

                    // The output is checked too, since a ping that reports the destination
                    // unreachable can still exit with code 0.
                    return p.ExitCode == 0 && !output.Contains("unreachable");
                }
                catch
                {
                    // There's nothing else to do. May as well fail.
                }
            }
            catch
            {
                // This means we couldn't ping.
                // Yes could be due to a firewall, or as likely due to a host being down.
            }

            return false;
        }
    }
}
