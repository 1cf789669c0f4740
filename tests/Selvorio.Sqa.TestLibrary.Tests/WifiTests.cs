/*
 * Checks a Wi-Fi test base, the WifiCommon helper calls and a Wi-Fi traffic tester against a Bench
 * that each test builds up itself. The nested WifiTrafficProbe runs inside TestRunner.Run on the
 * bench network. It has the module open a TCP client socket and a UDP socket toward the AP's
 * socket host, sends on both for a second, and copies the host's byte counters into public fields.
 * The facts then compare those counters with the tester's per-stream counts, the report entries
 * and the run outcome. Afterwards they check that the module's host was disposed.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.Product.Structure;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine;
using TestingInterfaces;
using Utilities;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    /// <summary>The Wi-Fi base, the Wi-Fi helpers and the Wi-Fi traffic tester on module stand-ins.</summary>
    public class WifiTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for every fact, so each test gets a fresh bench, which
        /// Dispose releases.
        /// </summary>
        readonly Bench bench = new Bench();

        public void Dispose()
        {
            bench.Dispose();
        }

        /// <summary>Opens a TCP and a UDP socket from the module to the AP's socket host and sends on both for a second.</summary>
        class WifiTrafficProbe : SimpleModuleWiFiTrafficTestBase
        {
            /// <summary>
            /// TcpClientConnected sets this event, and Run waits on it for up to 2000 ms after the
            /// connect request. Traffic therefore starts only once the host has accepted the
            /// module's TCP client.
            /// </summary>
            readonly ManualResetEvent connected = new ManualResetEvent(false);
            public TrafficStreamWifi Tcp;
            public TrafficStreamWifiUdp Udp;
            public ulong HostTcpBytes;
            public ulong HostUdpBytes;
            /// <summary>
            /// Casts the base's host to SocketHost so that the IP, ports, byte counters and
            /// ConnectedClients can be read.
            /// </summary>
            public SocketHost Host { get { return (SocketHost)host; } }
            public Selvorio.Sqa.TestLibrary.TestSystem.SelvorioControllerModule Module { get { return module; } }

            protected override void TcpClientConnected(object sender, SocketHostClientConnectedEventArgs e)
            {
                connected.Set();
            }

            /// <summary>
            /// Builds a network request for the leaf, sends it with a 3000 timeout and casts the
            /// response branch. The leaf is returned through "as T", so a response of another leaf
            /// type comes back as null.
            /// </summary>
            T Send<T>(NetworkManagementRequestLeafAttribute leaf) where T : class
            {
                var pack = module.Host.Comm.Sender.SendMessage(acmBuilder.BuildNetworkRequest(leaf, true), 3000);
                return ((BranchResponseNetworkManagement)pack.Response.Value).Leaf as T;
            }

            public override void Run()
            {
                byte tcpId = Send<NetworkManagementResponseLeafAttributeCreateTcpClientSocket>(new NetworkManagementRequestLeafAttributeCreateTcpClientSocket()).SocketId;
                Send<NetworkManagementResponseLeafAttributeConnectToTcpServer>(new NetworkManagementRequestLeafAttributeConnectToTcpServer(
                    tcpId, Host.Ip, Host.TcpPort));
                Assert.True(connected.WaitOne(2000));
                ushort modulePort;
                // Binding to loopback port 0 lets the OS choose a free port. That number is read
                // and the client is closed, and the port is then used for the module's UDP socket.
                using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    modulePort = (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
                }
                // The UDP socket is bound to the AP's LAN address and that port. Its stream sends
                // to the host's UDP port.
                byte udpId = Send<NetworkManagementResponseLeafAttributeCreateUdpSocket>(new NetworkManagementRequestLeafAttributeCreateUdpSocket(AcmBindOption.Default, ap.LanIp, modulePort)).SocketId;

                var tester = new WifiModuleTrafficTester(module, ResultsReporter) { Interval = 40 };
                Tcp = new TrafficStreamWifiTcpClient(tcpId) { Length = 64 };
                Udp = new TrafficStreamWifiUdp(udpId, Host.Ip, Host.UdpPort) { Length = 32 };
                tester.Streams.Add(Tcp);
                tester.Streams.Add(Udp);
                // Receiving starts before traffic so that echoed data is counted from the first
                // block. The 300 ms pause after StopTraffic lets data still in flight arrive
                // before StopReceiving; the fact's RxBytes == TxBytes check depends on it.
                tester.StartReceiving();
                tester.StartTraffic();
                Thread.Sleep(1000);
                tester.StopTraffic();
                Thread.Sleep(300);
                tester.StopReceiving();
                // The host counters are read only after receiving has stopped, so they cover all
                // traffic sent.
                HostTcpBytes = Host.TcpBytesReceived;
                HostUdpBytes = Host.UdpBytesReceived;
            }
        }

        [Fact]
        public void WifiBase_JoinsByDhcp_TrafficTesterCountsBothWays_FinallyCleansUp()
        {
            bench.AddModule(1, null);
            var test = new WifiTrafficProbe();

            TestRunResult result = TestRunner.Run(test, bench.Network);

            Assert.Equal(TestOutcome.Passed, result.Outcome);
            Assert.Contains(result.Report.Entries, r => r.Message == "Enable WIFI and join AP Success");
            // Byte counts must equal blocks times the stream Length. For example, 20 TCP blocks ×
            // 64 = 1280 bytes, and that amount must show up at the host and in RxBytes.
            Assert.True(test.Tcp.TxDataBlocks > 3);
            Assert.Equal(test.Tcp.TxDataBlocks * 64, test.Tcp.TxBytes);
            Assert.Equal(test.Tcp.TxBytes, test.HostTcpBytes);
            Assert.Equal(test.Tcp.TxBytes, test.Tcp.RxBytes);
            Assert.True(test.Udp.TxDataBlocks > 3);
            Assert.Equal(test.Udp.TxDataBlocks * 32, test.Udp.TxBytes);
            Assert.Equal(test.Udp.TxBytes, test.HostUdpBytes);
            Assert.Equal(test.Udp.TxBytes, test.Udp.RxBytes);
            // All four counters are ulong, so a zero sum means each one is zero.
            Assert.Equal(0ul, test.Tcp.TxError + test.Udp.TxError + test.Tcp.TxTimeout + test.Udp.TxTimeout);
            // Finally: the socket host dropped its client and the module's host was cleaned up.
            Assert.Equal(0, test.Host.ConnectedClients);
            // After the run, asking the module host for station status throws
            // ObjectDisposedException, which shows that cleanup disposed it.
            Assert.Throws<ObjectDisposedException>(() => test.Module.Host.Wifi.GetStationStatus());
        }

        [Fact]
        public void WifiBase_SetupThatThrows_FinallyStillCleansUp()
        {
            // First no module meets the constraints; then the module's join fails on a wrong password.
            var none = TestRunner.Run(new WifiTrafficProbe(), bench.Network);
            bench.AddModule(1, null);
            bench.Ap.Device.Password = "wrong";
            var test = new WifiTrafficProbe();
            var joinFails = TestRunner.Run(test, bench.Network);

            // With no module on the bench, the run ends Inconclusive instead of Failed.
            Assert.Equal(TestOutcome.Inconclusive, none.Outcome);
            // Neither run may log an entry starting with "Finally", yet the join-failure run still
            // leaves the module host disposed.
            Assert.DoesNotContain(none.Report.Entries.Concat(joinFails.Report.Entries), r => r.Message.StartsWith("Finally"));
            Assert.Throws<ObjectDisposedException>(() => test.Module.Host.Wifi.GetStationStatus());
        }

        [Fact]
        public void WifiHelpers_StaticIp_Leave_SoftAp()
        {
            SelvorioModuleHost host = bench.Host(bench.AddModule(1, null));
            var report = new ResultReporter();

            // A static address returns true, and the network information then reports no DHCP and
            // the given gateway. Passing IpAddress.Default with null mask and gateway returns
            // false.
            Assert.True(WifiCommon.ConfigureIp(host, report, new IpAddress("127.0.0.1"), new IpAddress("255.255.255.0"), new IpAddress("127.0.0.254")));
            IpInformation ip = host.Network.GetIpInformation();
            Assert.False(ip.IsDhcp);
            Assert.Equal(new IpAddress("127.0.0.254"), ip.Gateway);
            Assert.False(WifiCommon.ConfigureIp(host, report, IpAddress.Default, null, null));

            // Not joined: counts as left.
            Assert.True(WifiCommon.MakesureLeaveAp(host, report));
            // Leaving while not joined still returns true but logs a Warning.
            Assert.Equal(TestOutcome.Warning, report.Entries.Last().Outcome);
            host.Wifi.SetWifiStatus(true);
            Assert.True(host.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null));
            // Joined is on as well.
            Assert.True(WifiCommon.SetWifiStatus(host, true, report));
            // After a real join, leaving returns the station to WifiOn, so Wi-Fi stays enabled.
            Assert.True(WifiCommon.MakesureLeaveAp(host, report));
            Assert.Equal(AcmStaStatusCode.WifiOn, host.Wifi.GetStationStatus());

            var softAp = new SoftApConfigParam { Ssid = "ModuleAp", Security = WifiSecurity.Wpa2AesPsk, Password = "apPass01", Channel = 6 };
            Assert.True(WifiCommon.MakesureSetupSoftAp(host, softAp, report));
            Assert.Equal(AcmWifiInterface.Ap, host.Wifi.GetWifiInterface());
            // Depth back at 0 shows that the helpers closed every report level they opened.
            Assert.Equal(0, report.Depth);
            Assert.DoesNotContain(report.Entries, r => r.Outcome == TestOutcome.Failed);
        }
    }
}
