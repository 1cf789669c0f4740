using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selvorio.Sqa.TestLibrary.TestSystem;
using TestingInterfaces;
using Utilities;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    /// <summary>
    /// The BT and BLE helpers and traffic testers on three module stand-ins. One class, so the
    /// BLE helpers' shared indication state is never used by two tests at once.
    /// </summary>
    public class BluetoothTests : IDisposable
    {
        readonly Bench bench = new Bench();
        readonly List<SelvorioControllerModule> modules;
        readonly ResultReporter report = new ResultReporter();

        public BluetoothTests()
        {
            bench.AddModule(1, BlueToothType.Both);
            bench.AddModule(2, BlueToothType.Both);
            bench.AddModule(3, BlueToothType.Both);
            modules = bench.Modules();
        }

        public void Dispose()
        {
            bench.Dispose();
        }

        [Fact]
        public void BtHelpers_ModeMultiConnectAndReconnect()
        {
            SelvorioControllerModule master = modules[0], s1 = modules[1], s2 = modules[2];
            int resetTime = BtCommon.ResetTime;
            BtCommon.ResetTime = 0;
            try
            {
                Assert.True(BtCommon.SetModeAndMultiConnect(master, new[] { s1, s2 }, report));
                Assert.True(master.Host.Bt.IsModeMaster());
                Assert.False(s1.Host.Bt.IsModeMaster());
                Assert.True(master.Host.Bt.IsConnected(s1.BtMac));
                Assert.True(master.Host.Bt.IsConnected(s2.BtMac));

                // Connecting again drops the link first.
                Assert.True(BtCommon.MasterConn(master, s1, true, report));
                Assert.Contains(report.Entries, r => r.Message.EndsWith("is already connected, disconnect it first"));
                Assert.True(s1.Host.Bt.IsConnected(master.BtMac));
                Assert.False(BtCommon.CheckConnectionStatus(s1, s2, true, report, false));
                Assert.Equal(TestOutcome.Inconclusive, report.Entries.Last().Outcome);
                Assert.Equal(0, report.Depth);
            }
            finally
            {
                BtCommon.ResetTime = resetTime;
            }
        }

        [Fact]
        public void BleHelpers_RoleMultiConnectDisconnectAndRefusedConnect()
        {
            SelvorioControllerModule master = modules[0], s1 = modules[1], s2 = modules[2];

            Assert.True(BleCommon.SetModuleRoleAndConnect(master, new[] { s1, s2 }, 5, report));
            Assert.True(master.Host.Ble.IsRoleMaster());
            Assert.False(s2.Host.Ble.IsRoleMaster());
            Assert.True(master.Host.Ble.IsConnected(s1.BleMac));
            Assert.True(master.Host.Ble.IsConnected(s2.BleMac));

            Assert.True(BleCommon.MakesureDisconnect(master, s1, report));
            Assert.False(master.Host.Ble.IsConnected(s1.BleMac));
            Assert.True(BleCommon.MakesureDisconnect(master, s1, report));
            Assert.Equal("Master and slave already disconnect!", report.Entries.Last().Message);

            // s1 stopped advertising when it was connected, so a new attempt fails as expected and
            // the master reports the link down.
            Assert.True(BleCommon.MasterConn(master, s1, false, report, 5));
            Assert.Equal("Received Master Connect Down Indication", report.Entries.Last().Message);
            Assert.DoesNotContain(report.Entries, r => r.Outcome == TestOutcome.Failed);
            Assert.Equal(0, report.Depth);
        }

        [Fact]
        public void BtTrafficTester_CountsSentAndReceivedBytes()
        {
            SelvorioControllerModule master = modules[0], slave = modules[1];
            Assert.True(master.Host.Bt.SetModeMaster(true));
            Assert.True(master.Host.Bt.MasterConnect(slave.BtMac));
            var sender = new BtModuleTrafficTester(master, report) { Interval = 30 };
            var receiver = new BtModuleTrafficTester(slave, report);
            TrafficStreamBt toSlave = new TrafficStreamBt(slave.BtMac) { Length = 20 };
            TrafficStreamBt toNobody = new TrafficStreamBt(modules[2].BtMac) { Length = 20 };
            sender.Streams.Add(toSlave);
            sender.Streams.Add(toNobody);

            receiver.StartReceiving();
            sender.StartTraffic();
            Thread.Sleep(600);
            sender.StopTraffic();
            Thread.Sleep(300);
            receiver.StopReceiving();

            Assert.True(toSlave.TxDataBlocks > 3);
            Assert.Equal(toSlave.TxDataBlocks * 20, toSlave.TxBytes);
            Assert.Equal(0ul, toSlave.TxError);
            Assert.Equal(toSlave.TxBytes, receiver.GetBtStreams(master.BtMac).Single().RxBytes);
            // Not connected: every block is an error and nothing counts as sent.
            Assert.Equal(0ul, toNobody.TxBytes);
            Assert.Equal(toSlave.TxDataBlocks, toNobody.TxError);
        }

        [Fact]
        public void BleTrafficTester_CountsBytesWrittenByHandle()
        {
            SelvorioControllerModule master = modules[0], slave = modules[1];
            Assert.True(master.Host.Ble.SetRoleMaster(true));
            Assert.True(slave.Host.Ble.SetAdvertiseStatus(true));
            Assert.True(master.Host.Ble.MasterConnect(slave.BleMac, 5));
            var sender = new BleModuleTrafficTester(master, report) { Interval = 30 };
            var receiver = new BleModuleTrafficTester(slave, report);
            var byHandle = new TrafficStreamBle(slave.BleMac, 0x0012, true) { Length = 16 };
            var byAddress = new TrafficStreamBle(slave.BleMac) { Length = 10 };
            sender.Streams.Add(byHandle);
            sender.Streams.Add(byAddress);

            receiver.StartReceiving();
            sender.StartTraffic();
            Thread.Sleep(600);
            sender.StopTraffic();
            Thread.Sleep(300);
            receiver.StopReceiving();

            Assert.True(byHandle.TxDataBlocks > 3);
            Assert.Equal(byHandle.TxDataBlocks * 16, byHandle.TxBytes);
            Assert.Equal(byHandle.TxDataBlocks * 10, byAddress.TxBytes);
            TrafficStreamBle received = receiver.GetBleStreams(master.BleMac, 0x0012, true).Single();
            Assert.Equal(byHandle.TxBytes, received.RxBytes);
            Assert.Equal(byHandle.TxDataBlocks, received.RxDataBlocks);
        }
    }
}
