// Stand-in for a Selvorio module's IP stack (network part of the module stand-in): IP by DHCP
// (from the joined AP) or static, and up to 32 sockets. The sockets are real sockets on this
// machine's loopback bound to the module's address, so a PC-side peer on 127.0.0.1 (the socket
// host stand-in, or a test) talks to them; whatever arrives is sent to the host as indications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Stubs.SelvorioModule
{
    public partial class SelvorioModuleDevice
    {
        bool dhcp = true;
        IpAddress ip = IpAddress.Default;
        IpAddress mask = IpAddress.Default;
        IpAddress gateway = IpAddress.Default;
        readonly Dictionary<byte, ModuleSocket> sockets = new Dictionary<byte, ModuleSocket>();

        class ModuleSocket
        {
            public byte Id;
            public AcmSocketType Type;
            public TcpClient Tcp;
            public TcpListener Listener;
            public UdpClient Udp;

            public void Close()
            {
                try { if (Tcp != null) Tcp.Close(); } catch { }
                try { if (Listener != null) Listener.Stop(); } catch { }
                try { if (Udp != null) Udp.Close(); } catch { }
            }
        }

        void TakeDhcpLease()
        {
            ip = joinedAp.DhcpAddress;
            mask = joinedAp.SubnetMask;
            gateway = joinedAp.Gateway;
        }

        void ClearIp()
        {
            ip = IpAddress.Default;
            mask = IpAddress.Default;
            gateway = IpAddress.Default;
        }

        NetworkManagementResponseLeafAttribute HandleNetwork(NetworkManagementRequestLeafAttribute leaf, List<Action> after)
        {
            switch (leaf)
            {
                case NetworkManagementRequestLeafAttributeIPConfigure conf:
                    if (conf.DhcpStatus == AcmDhcpStatus.Enabled)
                    {
                        dhcp = true;
                        if (joinedAp != null) TakeDhcpLease(); else ClearIp();
                    }
                    else
                    {
                        if (conf.IP == IpAddress.Default)
                        {
                            return new NetworkManagementResponseLeafAttributeIPConfigure(AcmReturnCode.BadParameter);
                        }
                        dhcp = false;
                        ip = conf.IP;
                        mask = conf.SubnetMask;
                        gateway = conf.Gateway;
                    }
                    return new NetworkManagementResponseLeafAttributeIPConfigure(AcmReturnCode.Success);
                case NetworkManagementRequestLeafAttributeIPAddressInfo _:
                    return new NetworkManagementResponseLeafAttributeIPAddressInfo(
                        ip == IpAddress.Default ? AcmReturnCode.NetworkNoIP : AcmReturnCode.Success,
                        dhcp ? AcmDhcpStatus.Enabled : AcmDhcpStatus.Disabled, ip, mask, gateway, IpAddress.Default);
                case NetworkManagementRequestLeafAttributeCreateTcpClientSocket client:
                    {
                        byte id;
                        var code = NewSocket(AcmSocketType.TcpClient, out id);
                        if (code == AcmReturnCode.Success) code = BindTcpClient(sockets[id], client.Port);
                        return new NetworkManagementResponseLeafAttributeCreateTcpClientSocket(code, id);
                    }
                case NetworkManagementRequestLeafAttributeConnectToTcpServer connect:
                    return new NetworkManagementResponseLeafAttributeConnectToTcpServer(Connect(connect.SocketId, connect.IP, connect.Port));
                case NetworkManagementRequestLeafAttributeCreateTcpServer server:
                    {
                        byte id;
                        var code = NewSocket(AcmSocketType.TcpServer, out id);
                        if (code == AcmReturnCode.Success) code = Listen(sockets[id], server.Port);
                        return new NetworkManagementResponseLeafAttributeCreateTcpServer(code, id);
                    }
                case NetworkManagementRequestLeafAttributeCreateUdpSocket udp:
                    {
                        byte id;
                        var code = NewSocket(AcmSocketType.Udp, out id);
                        if (code == AcmReturnCode.Success) code = BindUdp(sockets[id], udp.Port);
                        return new NetworkManagementResponseLeafAttributeCreateUdpSocket(code, id);
                    }
                case NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket send:
                    return new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket(SendTcp(send.SocketId, send.DataValue.ToArray()));
                case NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket send:
                    return new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket(SendUdp(send.SocketId, send.IP, send.Port, send.DataValue.ToArray()));
                case NetworkManagementRequestLeafAttributeCloseSocket close:
                    {
                        ModuleSocket s;
                        if (!sockets.TryGetValue(close.SocketId, out s))
                        {
                            return new NetworkManagementResponseLeafAttributeCloseSocket(AcmReturnCode.InvalidSocketId);
                        }
                        sockets.Remove(s.Id);
                        s.Close();
                        return new NetworkManagementResponseLeafAttributeCloseSocket(AcmReturnCode.Success);
                    }
                case NetworkManagementRequestLeafAttributeCloseAllSockets _:
                    CloseAllSockets();
                    return new NetworkManagementResponseLeafAttributeCloseAllSockets(AcmReturnCode.Success);
            }
            return null;
        }

        void CloseAllSockets()
        {
            foreach (var s in sockets.Values) s.Close();
            sockets.Clear();
        }

        AcmReturnCode NewSocket(AcmSocketType type, out byte id)
        {
            id = 0;
            if (ip == IpAddress.Default) return AcmReturnCode.NetworkNoIP;
            for (byte i = 0; i < 32; i++)
            {
                if (!sockets.ContainsKey(i))
                {
                    id = i;
                    sockets[i] = new ModuleSocket { Id = i, Type = type };
                    return AcmReturnCode.Success;
                }
            }
            return AcmReturnCode.NoSocketResource;
        }

        IPAddress LocalAddress { get { return IPAddress.Parse(ip.ToString()); } }

        AcmReturnCode Connect(byte id, IpAddress remote, ushort port)
        {
            ModuleSocket s;
            if (!sockets.TryGetValue(id, out s) || s.Type != AcmSocketType.TcpClient) return AcmReturnCode.InvalidSocketId;
            if (s.Tcp.Connected) return AcmReturnCode.Failed;
            try
            {
                if (!s.Tcp.ConnectAsync(IPAddress.Parse(remote.ToString()), port).Wait(2000))
                {
                    return AcmReturnCode.TimeOut;
                }
            }
            catch (Exception)
            {
                return AcmReturnCode.Failed;
            }
            StartTcpReader(s);
            return AcmReturnCode.Success;
        }

        AcmReturnCode BindTcpClient(ModuleSocket s, ushort port)
        {
            try
            {
                s.Tcp = new TcpClient(new IPEndPoint(LocalAddress, port));
            }
            catch (SocketException)
            {
                sockets.Remove(s.Id);
                return AcmReturnCode.BindFailed;
            }
            return AcmReturnCode.Success;
        }

        AcmReturnCode Listen(ModuleSocket s, ushort port)
        {
            try
            {
                s.Listener = new TcpListener(LocalAddress, port);
                s.Listener.Start();
            }
            catch (SocketException)
            {
                sockets.Remove(s.Id);
                return AcmReturnCode.BindFailed;
            }
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient accepted = s.Listener.AcceptTcpClient();
                        var remote = (IPEndPoint)accepted.Client.RemoteEndPoint;
                        Post(() =>
                        {
                            lock (air.Sync)
                            {
                                byte id;
                                if (NewSocket(AcmSocketType.TcpAcceptClient, out id) != AcmReturnCode.Success)
                                {
                                    accepted.Close();
                                    return;
                                }
                                var a = sockets[id];
                                a.Tcp = accepted;
                                Indicate(new BranchIndicationNetworkManagement(new NetworkManagementIndicationLeafAttributeAcceptTcpClient(
                                    s.Id, id, new IpAddress(remote.Address.GetAddressBytes()), (ushort)remote.Port)));
                                StartTcpReader(a);
                            }
                        });
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return AcmReturnCode.Success;
        }

        void StartTcpReader(ModuleSocket s)
        {
            var stream = s.Tcp.GetStream();
            new Thread(() =>
            {
                var buffer = new byte[1460];
                try
                {
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        byte[] data = buffer.Take(n).ToArray();
                        Post(() => Indicate(new BranchIndicationNetworkManagement(
                            new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket(s.Id, data))));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        AcmReturnCode BindUdp(ModuleSocket s, ushort port)
        {
            try
            {
                s.Udp = new UdpClient(new IPEndPoint(LocalAddress, port));
            }
            catch (SocketException)
            {
                sockets.Remove(s.Id);
                return AcmReturnCode.BindFailed;
            }
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] data = s.Udp.Receive(ref from);
                        var remoteIp = new IpAddress(from.Address.GetAddressBytes());
                        var remotePort = (ushort)from.Port;
                        Post(() => Indicate(new BranchIndicationNetworkManagement(
                            new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket(s.Id, remoteIp, remotePort, data))));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return AcmReturnCode.Success;
        }

        AcmReturnCode SendTcp(byte id, byte[] data)
        {
            ModuleSocket s;
            if (!sockets.TryGetValue(id, out s) || (s.Type != AcmSocketType.TcpClient && s.Type != AcmSocketType.TcpAcceptClient)) return AcmReturnCode.InvalidSocketId;
            if (s.Tcp == null || !s.Tcp.Connected) return AcmReturnCode.SocketNotConnected;
            try
            {
                s.Tcp.GetStream().Write(data, 0, data.Length);
                return AcmReturnCode.Success;
            }
            catch (Exception)
            {
                return AcmReturnCode.SocketNotConnected;
            }
        }

        AcmReturnCode SendUdp(byte id, IpAddress remote, ushort port, byte[] data)
        {
            ModuleSocket s;
            if (!sockets.TryGetValue(id, out s) || s.Type != AcmSocketType.Udp) return AcmReturnCode.InvalidSocketId;
            try
            {
                s.Udp.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(remote.ToString()), port));
                return AcmReturnCode.Success;
            }
            catch (Exception)
            {
                return AcmReturnCode.Failed;
            }
        }
    }
}
