using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selvorio.Comm.Module;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.Product.Structure;
using Stubs.SelvorioModule;
using Utilities;
using Xunit;

namespace Selvorio.Sqa.Product.Tests
{
    /// <summary>
    /// The module API driven against the module stand-in, one in-process UART per module.
    /// </summary>
    public class ModuleHostTests : IDisposable
    {
        readonly ModuleAir air = new ModuleAir();
        readonly SelvorioModuleDevice deviceA;
        readonly SelvorioModuleDevice deviceB;
        readonly SelvorioModuleHost a;
        readonly SelvorioModuleHost b;

        public ModuleHostTests()
        {
            air.AddAccessPoint(new AccessPoint("BenchAp", WifiSecurityCode.Wpa2_Aes_Psk, "secret123"));
            // Device MACs are 0x10 apart. Bluetooth tests below expect a module's Bluetooth
            // address to be its base plus one.
            deviceA = new SelvorioModuleDevice(air, "ModuleA", 0x001122330010);
            deviceB = new SelvorioModuleDevice(air, "ModuleB", 0x001122330020);
            a = Connect(deviceA);
            b = Connect(deviceB);
        }

        static SelvorioModuleHost Connect(SelvorioModuleDevice device)
        {
            var host = new SelvorioModuleHost(new SelvorioModuleHostComm(new BuiltInSerialPort(device.Uart), SelvorioControlMode.ACM));
            // One second per request keeps a missed answer short. Tests that expect no answer
            // lower this further.
            host.Comm.Timeout = 1000;
            return host;
        }

        public void Dispose()
        {
            // Hosts are cleaned while their devices still exist; the devices are disposed after.
            a.Clean();
            b.Clean();
            deviceA.Dispose();
            deviceB.Dispose();
        }

        /// <summary>
        /// Polls every 10 ms until get yields non-null or ms elapses. On timeout the last null is
        /// returned, so a following Assert.NotNull fails.
        /// </summary>
        static T Wait<T>(Func<T> get, int ms = 2000) where T : class
        {
            var sw = Stopwatch.StartNew();
            T value;
            while ((value = get()) == null && sw.ElapsedMilliseconds < ms)
            {
                Thread.Sleep(10);
            }
            return value;
        }

        /// <summary>
        /// Goes straight to the sender for network leaves the host API does not wrap. An answer of
        /// another branch throws on the cast; a leaf of another type yields null.
        /// </summary>
        static TLeaf SendRaw<TLeaf>(SelvorioModuleHost host, NetworkManagementRequestLeafAttribute leaf) where TLeaf : class
        {
            var pack = host.Comm.Sender.SendMessage(AcmBuilder.Instance.BuildNetworkRequest(leaf, true), 1000);
            return ((BranchResponseNetworkManagement)pack.Response.Value).Leaf as TLeaf;
        }

        [Fact]
        public void BaudRate_SetTakesEffectOnTheModuleAndTheHostMustFollow()
        {
            Assert.Equal(115200u, a.SystemInformation.GetBaudRate());
            // 12345 is refused while 9600 is accepted.
            Assert.False(a.SystemInformation.SetBaudRate(12345));
            Assert.True(a.SystemInformation.SetBaudRate(9600));

            // The module now runs at 9600 while the host UART is still at 115200.
            a.Comm.Timeout = 300;
            // The host UART no longer matches the module, so no frame decodes. The 300 ms timeout
            // keeps this expected failure short.
            Assert.Throws<AcmMessageNoResponseException>(() => a.SystemInformation.GetBaudRate());

            ((BuiltInSerialPort)a.Comm.UartPort).BaudRate = 9600;
            Assert.Equal(9600u, a.SystemInformation.GetBaudRate());
        }

        [Fact]
        public void Request_TheModuleNeverAnswers_RaisesNoResponse()
        {
            ((BuiltInSerialPort)a.Comm.UartPort).BaudRate = 57600;
            a.Comm.Timeout = 300;
            var sw = Stopwatch.StartNew();
            Assert.Throws<AcmMessageNoResponseException>(() => a.Wifi.GetStationStatus());
            // The lower bound shows the call waited out the 300 ms timeout instead of failing at
            // once. The upper bound shows it did not hang.
            Assert.InRange(sw.ElapsedMilliseconds, 250, 2000);
        }

        [Fact]
        public void Receive_NoiseBeforeAFrame_IsSkipped()
        {
            // Text on the module's CLI arrives ahead of the next response frame, and the request
            // must still succeed.
            deviceA.Uart.PrintToCli("boot ok, ver 1.2\r\n");
            Assert.Equal(115200u, a.SystemInformation.GetBaudRate());
        }

        [Fact]
        public void Request_ConfirmedAsUnsupported_ReturnsAtOnceWithoutResponse()
        {
            var request = AcmBuilder.Instance.BuildWifiRequest(new WifiManagementRequestLeafAttributeGetApInfo(), true);
            var sw = Stopwatch.StartNew();
            AcmResponsePack pack = a.Comm.Sender.SendMessage(request, 3000);
            // An unsupported confirmation ends the wait well before the 3000 ms limit, and no
            // response follows it.
            Assert.True(sw.ElapsedMilliseconds < 2000);
            Assert.True(pack.IsNeedConfirm);
            Assert.Equal(ConfirmationLeaf.UnsupportedMessage, ((BranchConfirmationConfirmationMessage)pack.Confirmation.Value).Leaf.Leaf);
            Assert.Null(pack.Response);
        }

        [Fact]
        public void Wifi_OnJoinStatusLeave()
        {
            Assert.Equal(AcmStaStatusCode.WifiOff, a.Wifi.GetStationStatus());
            // Joining is refused while Wi-Fi is still off.
            Assert.False(a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null));
            Assert.True(a.Wifi.SetWifiStatus(true));
            Assert.Equal(AcmStaStatusCode.WifiOn, a.Wifi.GetStationStatus());

            // A wrong password fails and leaves the station on but not joined.
            Assert.False(a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "wrong", 0, WifiBssType.Any, WifiBand.Default, null));
            Assert.Equal(AcmStaStatusCode.WifiOn, a.Wifi.GetStationStatus());
            Assert.True(a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null));
            Assert.Equal(AcmStaStatusCode.APJoined, a.Wifi.GetStationStatus());

            Assert.True(a.Wifi.Leave());
            Assert.Equal(AcmStaStatusCode.WifiOn, a.Wifi.GetStationStatus());
            // A second leave fails because nothing is joined any more.
            Assert.False(a.Wifi.Leave());
            Assert.Equal(new MacAddress(0x001122330010), a.Wifi.GetMacAddress());
        }

        [Fact]
        public void Wifi_SoftAp_SwitchesTheInterfaceAndOthersCanJoinIt()
        {
            Assert.True(a.Wifi.SetWifiStatus(true));
            Assert.Equal(AcmWifiInterface.Station, a.Wifi.GetWifiInterface());
            var ap = new SoftApConfigParam { Ssid = "ModuleAp", Security = WifiSecurity.Wpa2AesPsk, Password = "apPass01", Channel = 6 };
            Assert.True(a.Wifi.SetupApMode(ap));
            Assert.Equal(AcmWifiInterface.Ap, a.Wifi.GetWifiInterface());
            // Setting up AP mode again while already in AP mode is refused.
            Assert.False(a.Wifi.SetupApMode(ap));

            Assert.True(b.Wifi.SetWifiStatus(true));
            Assert.True(b.Wifi.Join("ModuleAp", WifiSecurity.Wpa2AesPsk, "apPass01", 0, WifiBssType.Any, WifiBand.Default, null));
        }

        [Fact]
        public void Network_DhcpAndStaticIp()
        {
            Assert.True(a.Network.ConfigureIp(true, null, null, null));
            // With DHCP on but no network joined, the address reads as IpAddress.Default.
            Assert.Equal(IpAddress.Default, a.Network.GetIpInformation().IpAddress);

            a.Wifi.SetWifiStatus(true);
            a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null);
            IpInformation dhcp = a.Network.GetIpInformation();
            Assert.True(dhcp.IsDhcp);
            Assert.Equal(new IpAddress("127.0.0.1"), dhcp.IpAddress);
            Assert.Equal(new IpAddress("255.0.0.0"), dhcp.SubnetMask);

            // A static setup with the default address is refused.
            Assert.False(a.Network.ConfigureIp(false, IpAddress.Default, null, null));
            Assert.True(a.Network.ConfigureIp(false, new IpAddress("127.0.0.1"), new IpAddress("255.255.255.0"), new IpAddress("127.0.0.254")));
            IpInformation fixedIp = a.Network.GetIpInformation();
            Assert.False(fixedIp.IsDhcp);
            Assert.Equal(new IpAddress("255.255.255.0"), fixedIp.SubnetMask);
            Assert.Equal(new IpAddress("127.0.0.254"), fixedIp.Gateway);
        }

        [Fact]
        public void Network_TcpAndUdpDataBothWays()
        {
            a.Wifi.SetWifiStatus(true);
            a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null);
            SelvorioModuleNetworkReceiveTcpDataEventArgs tcpIn = null;
            SelvorioModuleNetworkReceiveUdpDataEventArgs udpIn = null;
            a.Network.TcpDataReceived += (s, e) => tcpIn = e;
            a.Network.UdpDataReceived += (s, e) => udpIn = e;

            // TCP: the module connects out to a listener on this PC.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // Port 0 is given for the client socket's local binding.
                byte socketId = SendRaw<NetworkManagementResponseLeafAttributeCreateTcpClientSocket>(a, new NetworkManagementRequestLeafAttributeCreateTcpClientSocket(AcmBindOption.Default, new IpAddress("127.0.0.1"), 0)).SocketId;
                var connect = SendRaw<NetworkManagementResponseLeafAttributeConnectToTcpServer>(a, new NetworkManagementRequestLeafAttributeConnectToTcpServer(
                    socketId, new IpAddress("127.0.0.1"), (ushort)((IPEndPoint)listener.LocalEndpoint).Port));
                Assert.Equal(AcmReturnCode.Success, connect.ReturnCode);
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    peer.ReceiveTimeout = 2000;
                    Assert.True(a.Network.SendTcpData(AcmSocketType.TcpClient, socketId, new byte[] { 1, 2, 3 }));
                    var buffer = new byte[16];
                    Assert.Equal(3, peer.GetStream().Read(buffer, 0, 16));
                    Assert.Equal(new byte[] { 1, 2, 3 }, buffer.Take(3).ToArray());

                    peer.GetStream().Write(new byte[] { 9, 8 }, 0, 2);
                    Assert.NotNull(Wait(() => tcpIn));
                    Assert.Equal(AcmSocketType.TcpClient, tcpIn.SocketType);
                    Assert.Equal(socketId, tcpIn.SocketId);
                    Assert.Equal(new byte[] { 9, 8 }, tcpIn.Data);
                }
                // Socket id 31 was never created, so sending on it fails.
                Assert.False(a.Network.SendTcpData(AcmSocketType.TcpClient, 31, new byte[] { 1 }));
            }
            finally
            {
                listener.Stop();
            }

            // UDP: a bound module socket and a PC socket exchange datagrams.
            using (var pc = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                pc.Client.ReceiveTimeout = 2000;
                ushort modulePort;
                // The probe only reserves a free loopback port long enough to read its number. It
                // is released so the module socket can bind it.
                using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    modulePort = (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
                }
                var udp = SendRaw<NetworkManagementResponseLeafAttributeCreateUdpSocket>(a, new NetworkManagementRequestLeafAttributeCreateUdpSocket(AcmBindOption.Default, new IpAddress("127.0.0.1"), modulePort));
                Assert.Equal(AcmReturnCode.Success, udp.ReturnCode);
                ushort pcPort = (ushort)((IPEndPoint)pc.Client.LocalEndPoint).Port;

                Assert.True(a.Network.SendUdpData(udp.SocketId, new IpAddress("127.0.0.1"), pcPort, new byte[] { 4, 5, 6, 7 }));
                var from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal(new byte[] { 4, 5, 6, 7 }, pc.Receive(ref from));
                // The datagram's source port shows the module really sends from the port it bound.
                Assert.Equal(modulePort, from.Port);

                pc.Send(new byte[] { 0x55 }, 1, new IPEndPoint(IPAddress.Loopback, modulePort));
                Assert.NotNull(Wait(() => udpIn));
                Assert.Equal(udp.SocketId, udpIn.SocketId);
                Assert.Equal(new IpAddress("127.0.0.1"), udpIn.RemoteIp);
                Assert.Equal(pcPort, udpIn.RemotePort);
                Assert.Equal(new byte[] { 0x55 }, udpIn.Data);
            }
        }

        [Fact]
        public void Network_ClientAcceptedByModuleServer_RaisesEventAndItsDataIsTypedAccepted()
        {
            a.Wifi.SetWifiStatus(true);
            a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null);
            SelvorioModuleNetworkTcpClientAcceptedEventArgs accepted = null;
            SelvorioModuleNetworkReceiveTcpDataEventArgs tcpIn = null;
            a.Network.TcpClientAccepted += (s, e) => accepted = e;
            a.Network.TcpDataReceived += (s, e) => tcpIn = e;

            ushort port;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                port = (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            // The same probe trick picks a free port for the module's TCP server.
            var server = SendRaw<NetworkManagementResponseLeafAttributeCreateTcpServer>(a, new NetworkManagementRequestLeafAttributeCreateTcpServer(new IpAddress("127.0.0.1"), port));
            Assert.Equal(AcmReturnCode.Success, server.ReturnCode);
            using (var pc = new TcpClient())
            {
                pc.Connect(IPAddress.Loopback, port);
                Assert.NotNull(Wait(() => accepted));
                Assert.Equal(server.SocketId, accepted.ServerSocketId);
                // An accepted connection gets its own socket id, separate from the listening
                // server's.
                Assert.NotEqual(server.SocketId, accepted.SocketId);
                Assert.Equal((ushort)((IPEndPoint)pc.Client.LocalEndPoint).Port, accepted.RemotePort);

                pc.GetStream().Write(new byte[] { 7 }, 0, 1);
                Assert.NotNull(Wait(() => tcpIn));
                // Data on an accepted connection is typed TcpAcceptClient, not TcpClient.
                Assert.Equal(AcmSocketType.TcpAcceptClient, tcpIn.SocketType);
                Assert.Equal(accepted.SocketId, tcpIn.SocketId);
            }
        }

        [Fact]
        public void Bt_ModeConnectSendDisconnect()
        {
            MacAddress masterMac = a.Bt.GetMacAddress();
            MacAddress slaveMac = b.Bt.GetMacAddress();
            // ModuleB's Wi-Fi base is 0x001122330020, and its Bluetooth address is that plus one.
            Assert.Equal(new MacAddress(0x001122330021), slaveMac);
            SelvorioModuleBtReceiveDataEventArgs received = null;
            b.Bt.DataReceived += (s, e) => received = e;

            Assert.False(a.Bt.IsModeMaster());
            // Connecting is refused until master mode is set.
            Assert.False(a.Bt.MasterConnect(slaveMac));
            Assert.True(a.Bt.SetModeMaster(true));
            Assert.True(a.Bt.IsModeMaster());
            Assert.True(a.Bt.MasterConnect(slaveMac));
            Assert.True(b.Bt.IsConnected(masterMac));

            SendDataRsp rsp = a.Bt.SendData(slaveMac, new byte[] { 0x10, 0x20, 0x30, 0x40, 0x50 }, 1000);
            Assert.Equal(AcmReturnCode.Success, rsp.ReturnCode);
            // The reported sent length equals the 5-byte payload.
            Assert.Equal(5u, rsp.sentLen);
            Assert.NotNull(Wait(() => received));
            Assert.Equal(masterMac, received.Address);
            Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0x40, 0x50 }, received.Data);

            Assert.True(b.Bt.Disconnect(masterMac));
            // A disconnect from the slave side also drops the link as the master sees it.
            Assert.False(a.Bt.IsConnected(slaveMac));
            Assert.Equal(AcmReturnCode.BtNotConnect, a.Bt.SendData(slaveMac, new byte[] { 1 }, 1000).ReturnCode);
        }

        [Fact]
        public void Ble_RoleConnectSendAndWriteByHandle()
        {
            MacAddress masterMac = a.Ble.GetMacAddress();
            MacAddress slaveMac = b.Ble.GetMacAddress();
            SelvorioModuleBleConnectedEventArgs masterUp = null, slaveUp = null;
            SelvorioModuleBleReceiveDataByHandleEventArgs written = null;
            a.Ble.ConnectionStatusChanged += (s, e) => masterUp = e;
            b.Ble.ConnectionStatusChanged += (s, e) => slaveUp = e;
            b.Ble.DataReceivedByHandle += (s, e) => written = e;

            Assert.True(a.Ble.SetRoleMaster(true));
            Assert.True(a.Ble.IsRoleMaster());
            Assert.False(b.Ble.IsRoleMaster());
            // Not advertising yet: the attempt fails and the master reports the link down.
            Assert.False(a.Ble.MasterConnect(slaveMac, 5));
            Assert.NotNull(Wait(() => masterUp));
            Assert.Equal(slaveMac, masterUp.Address);
            Assert.False(masterUp.IsConnected);
            // Cleared so the next Wait catches the new connection event rather than the failed
            // one.
            masterUp = null;

            Assert.True(b.Ble.SetAdvertiseStatus(true));
            Assert.True(a.Ble.MasterConnect(slaveMac, 5));
            Assert.NotNull(Wait(() => masterUp));
            Assert.NotNull(Wait(() => slaveUp));
            Assert.Equal(slaveMac, masterUp.Address);
            Assert.True(masterUp.IsConnected);
            Assert.Equal(masterMac, slaveUp.Address);
            // The slave checks its link with MacAddress.Default rather than the master's address.
            Assert.True(b.Ble.IsConnected(MacAddress.Default));

            SendDataRsp rsp = a.Ble.SendData(slaveMac, new byte[] { 1, 2, 3, 4 });
            Assert.Equal(AcmReturnCode.Success, rsp.ReturnCode);
            Assert.Equal(4u, rsp.sentLen);

            Assert.True(a.Ble.SetDataByHandle(slaveMac, 0x0012, new byte[] { 0xA1, 0xB2 }));
            Assert.NotNull(Wait(() => written));
            Assert.Equal(masterMac, written.Address);
            // The handle reaches the slave unchanged.
            Assert.Equal(0x0012, written.handle);
            Assert.Equal(new byte[] { 0xA1, 0xB2 }, written.Data);

            Assert.True(b.Ble.Disconnect(MacAddress.Default));
            Assert.False(a.Ble.IsConnected(slaveMac));
            // Once disconnected, writes by handle fail.
            Assert.False(a.Ble.SetDataByHandle(slaveMac, 0x0012, new byte[] { 1 }));
        }
    }
}
