using System;
using System.Linq;
using System.Threading;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.HostLibs.PortMap3rdAp;
using Selvorio.Host.HostLibs.PortMapAlx;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestLibrary;
using Stubs.SelvorioModule;
using TestingInterfaces;
using Utilities;

/// <summary>
/// 010 is hosted by a test engine: this does the engine's part. It describes a bench (two module
/// stand-ins on their UARTs, an AP with a socket host on its LAN), runs one small test on each base
/// (Wi-Fi traffic, BT, BLE) and prints the outcomes.
/// </summary>
static class TestLibraryExample
{
    public static void Run(string[] args)
    {
        var air = new ModuleAir();
        air.AddAccessPoint(new AccessPoint("BenchAp", WifiSecurityCode.Wpa2_Aes_Psk, "secret123"));
        using (var socketHost = new SocketHost())
        using (var device1 = new SelvorioModuleDevice(air, "Module1", 0x0050C2000010))
        using (var device2 = new SelvorioModuleDevice(air, "Module2", 0x0050C2000020))
        {
            var bench = new ResourceNetworkDump();
            var ap = bench.AddAp("BenchAp", new ThirdPartyAp
            {
                LanPortCount = 1,
                Ssid = "BenchAp",
                IP = new IpAddress("127.0.0.1"),
                IsDhcpOn = true,
                Security = WifiSecurity.Wpa2AesPsk,
                Password = "secret123",
            }, socketHost);
            // Indexes go up one per device in array order: Module1 gets 1, Module2 gets 2.
            ushort index = 1;
            foreach (var device in new[] { device1, device2 })
            {
                var module = bench.AddModule(device.Name, new AlxDevice
                {
                    DeviceIndex = index++,
                    ProductId = SelvorioProductId.ALX85X,
                    ControlMode = SelvorioControlMode.ACM,
                    BusMode = SelvorioControlBus.Uart,
                    BlueTooth = BlueToothType.Both,
                }, new BuiltInSerialPort(device.Uart));
                // Each module is linked to the one AP. The modules have no link to each other
                // here.
                bench.LinkWireless(module, ap);
            }

            foreach (ThreeStageTest test in new ThreeStageTest[] { new WifiTcpTrafficTest(), new BtSendTest(), new BleSendTest() })
            {
                // Each test gets a fresh Random seeded with 1, so its draws are the same on every
                // run and for every test.
                TestRunResult result = TestRunner.Run(test, bench, new Random(1));
                Console.WriteLine("{0}: {1}", result.TestName, result.Outcome);
                // Only Passed and Failed entries print. Info entries, such as the socket host's
                // accept, are left out.
                foreach (var entry in result.Report.Entries.Where(r => r.Outcome == TestOutcome.Passed || r.Outcome == TestOutcome.Failed))
                {
                    Console.WriteLine("  {0}", entry);
                }
            }
        }
    }

    /// <summary>Joins the AP, opens a TCP socket to the socket host and sends on it for two seconds.</summary>
    class WifiTcpTrafficTest : SimpleModuleWiFiTrafficTestBase
    {
        /// <summary>
        /// TcpClientConnected sets this event, and Run waits on it. Once set, it stays set.
        /// </summary>
        readonly ManualResetEvent connected = new ManualResetEvent(false);

        protected override void TcpClientConnected(object sender, SocketHostClientConnectedEventArgs e)
        {
            ResultsReporter.Add(TestOutcome.Info, "Socket host accepted " + e.RemoteIp + ":" + e.RemotePort);
            connected.Set();
        }

        public override void Run()
        {
            var socketHost = (SocketHost)host;
            var sender = module.Host.Comm.Sender;
            var create = sender.SendMessage(acmBuilder.BuildNetworkRequest(new NetworkManagementRequestLeafAttributeCreateTcpClientSocket(), true), 3000);
            // The casts assume a network-management branch with a create-TCP-client leaf. Any
            // other response throws InvalidCastException.
            byte socketId = ((NetworkManagementResponseLeafAttributeCreateTcpClientSocket)((BranchResponseNetworkManagement)create.Response.Value).Leaf).SocketId;
            // The response to the connect is not checked. Only the socket host's accept at the
            // wait below decides whether the test goes on.
            sender.SendMessage(acmBuilder.BuildNetworkRequest(new NetworkManagementRequestLeafAttributeConnectToTcpServer(socketId, socketHost.Ip, socketHost.TcpPort), true), 3000);
            if (!connected.WaitOne(3000))
            {
                ResultsReporter.Add(TestOutcome.Failed, "The module did not connect to the socket host");
                return;
            }

            var tester = new WifiModuleTrafficTester(module, ResultsReporter) { Interval = 50 };
            // The stream uses the socket id from the create response.
            var stream = new TrafficStreamWifiTcpClient(socketId) { Length = 256 };
            tester.Streams.Add(stream);
            tester.StartReceiving();
            tester.StartTraffic();
            Thread.Sleep(2000);
            tester.StopTraffic();
            // This pause lets the last echoed blocks arrive before receiving stops. Without it,
            // RxBytes can fall short of TxBytes and the test fails.
            Thread.Sleep(300);
            tester.StopReceiving();
            // To pass, at least one byte must be sent and every sent byte echoed back. Nothing
            // sent counts as Failed.
            ResultsReporter.Add(stream.TxBytes > 0 && stream.RxBytes == stream.TxBytes ? TestOutcome.Passed : TestOutcome.Failed,
                string.Format("TCP: sent {0} bytes in {1} blocks, echoed back {2} bytes", stream.TxBytes, stream.TxDataBlocks, stream.RxBytes));
        }
    }

    /// <summary>Connects the first module (master) to the second and sends to it for a second.</summary>
    class BtSendTest : SimpleModuleBtTestBase
    {
        public override void Run()
        {
            var master = TestModules[0];
            var slave = TestModules[1];
            BtCommon.ResetTime = 1;
            // On failure, Run returns without adding an entry of its own.
            if (!BtCommon.SetModeAndMultiConnect(master, new[] { slave }, ResultsReporter))
            {
                return;
            }
            var sender = new BtModuleTrafficTester(master, ResultsReporter) { Interval = 50 };
            // The receiver has no streams of its own. Its received stream is looked up by the
            // master's MAC after receiving stops.
            var receiver = new BtModuleTrafficTester(slave, ResultsReporter);
            var stream = new TrafficStreamBt(slave.BtMac) { Length = 100 };
            sender.Streams.Add(stream);
            receiver.StartReceiving();
            sender.StartTraffic();
            Thread.Sleep(1000);
            sender.StopTraffic();
            Thread.Sleep(300);
            receiver.StopReceiving();
            var stream2 = receiver.GetBtStreams(master.BtMac).FirstOrDefault();
            // No stream from the master counts as 0 received, which fails the check below.
            ulong received = stream2 == null ? 0 : stream2.RxBytes;
            ResultsReporter.Add(stream.TxBytes > 0 && received == stream.TxBytes ? TestOutcome.Passed : TestOutcome.Failed,
                string.Format("BT: sent {0} bytes, the slave received {1}", stream.TxBytes, received));
        }
    }

    /// <summary>Connects the first module (master) to the second, writes to one of its handles for a second, and disconnects.</summary>
    class BleSendTest : SimpleModuleBleTestBase
    {
        public override void Run()
        {
            var master = TestModules[0];
            var slave = TestModules[1];
            if (!BleCommon.SetModuleRoleAndConnect(master, new[] { slave }, 5, ResultsReporter))
            {
                return;
            }
            var sender = new BleModuleTrafficTester(master, ResultsReporter) { Interval = 50 };
            var receiver = new BleModuleTrafficTester(slave, ResultsReporter);
            // The handle 0x0012 and the flag must match the lookup below. Otherwise no stream is
            // found and rx stays 0.
            var stream = new TrafficStreamBle(slave.BleMac, 0x0012, true) { Length = 20 };
            sender.Streams.Add(stream);
            receiver.StartReceiving();
            sender.StartTraffic();
            Thread.Sleep(1000);
            sender.StopTraffic();
            Thread.Sleep(300);
            receiver.StopReceiving();
            var received = receiver.GetBleStreams(master.BleMac, 0x0012, true).FirstOrDefault();
            ulong rx = received == null ? 0 : received.RxBytes;
            ResultsReporter.Add(stream.TxBytes > 0 && rx == stream.TxBytes ? TestOutcome.Passed : TestOutcome.Failed,
                string.Format("BLE: wrote {0} bytes to handle 0x0012, the slave received {1}", stream.TxBytes, rx));
            // This is reached only after a successful connect. The early return above skips it.
            BleCommon.MakesureDisconnect(master, slave, ResultsReporter);
        }
    }
}
