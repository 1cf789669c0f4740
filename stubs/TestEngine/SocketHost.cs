// Stand-in for the PC TCP/UDP tester (Selvorio.Sqa.TcpUdpTester) that sits on an AP's LAN port: a
// real TCP listener and UDP socket on 127.0.0.1. It tells when a TCP client connects, counts what
// it receives, and sends every TCP segment and UDP datagram back to its sender.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Utilities;

namespace Selvorio.Sqa.TcpUdpTester
{
    public class SocketHostClientConnectedEventArgs : EventArgs
    {
        public IpAddress RemoteIp { get; private set; }
        public ushort RemotePort { get; private set; }

        public SocketHostClientConnectedEventArgs(IpAddress remoteIp, ushort remotePort)
        {
            RemoteIp = remoteIp;
            RemotePort = remotePort;
        }
    }

    public interface ISocketHost
    {
        event EventHandler<SocketHostClientConnectedEventArgs> TcpClientConnected;

        /// <summary>Ends the current test's use: drops the connected clients and clears the counts.</summary>
        void Cleanup();
    }

    /// <summary>Something that sends test data.</summary>
    public interface IDataSender
    {
    }

    public class SocketHost : ISocketHost, IDisposable
    {
        readonly TcpListener listener;
        readonly UdpClient udp;
        readonly List<TcpClient> clients = new List<TcpClient>();
        long tcpBytes;
        long udpBytes;
        volatile bool disposed;

        public event EventHandler<SocketHostClientConnectedEventArgs> TcpClientConnected;

        public IpAddress Ip { get { return new IpAddress("127.0.0.1"); } }
        public ushort TcpPort { get; private set; }
        public ushort UdpPort { get; private set; }

        public ulong TcpBytesReceived { get { return (ulong)Interlocked.Read(ref tcpBytes); } }
        public ulong UdpBytesReceived { get { return (ulong)Interlocked.Read(ref udpBytes); } }

        public int ConnectedClients
        {
            get { lock (clients) return clients.Count; }
        }

        /// <summary>Listens on 127.0.0.1: TCP on tcpPort and UDP on udpPort (0 picks free ports).</summary>
        public SocketHost(ushort tcpPort = 0, ushort udpPort = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, tcpPort);
            listener.Start();
            TcpPort = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            UdpPort = (ushort)((IPEndPoint)udp.Client.LocalEndPoint).Port;
            Start(AcceptLoop);
            Start(UdpLoop);
        }

        static void Start(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        void AcceptLoop()
        {
            try
            {
                while (!disposed)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    var remote = (IPEndPoint)client.Client.RemoteEndPoint;
                    Start(() => ReadLoop(client));
                    var handler = TcpClientConnected;
                    if (handler != null)
                    {
                        handler(this, new SocketHostClientConnectedEventArgs(new IpAddress(remote.Address.GetAddressBytes()), (ushort)remote.Port));
                    }
                }
            }
            catch (Exception) { }
        }

        void ReadLoop(TcpClient client)
        {
            var buffer = new byte[4096];
            try
            {
                NetworkStream stream = client.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Interlocked.Add(ref tcpBytes, n);
                    stream.Write(buffer, 0, n);
                }
            }
            catch (Exception) { }
            lock (clients) clients.Remove(client);
            client.Close();
        }

        void UdpLoop()
        {
            try
            {
                while (!disposed)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = udp.Receive(ref from);
                    Interlocked.Add(ref udpBytes, data.Length);
                    udp.Send(data, data.Length, from);
                }
            }
            catch (Exception) { }
        }

        public void Cleanup()
        {
            TcpClient[] open;
            lock (clients)
            {
                open = clients.ToArray();
                clients.Clear();
            }
            foreach (var client in open)
            {
                client.Close();
            }
            Interlocked.Exchange(ref tcpBytes, 0);
            Interlocked.Exchange(ref udpBytes, 0);
        }

        public void Dispose()
        {
            disposed = true;
            Cleanup();
            listener.Stop();
            udp.Close();
        }
    }
}
