using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.SelvorioPowerRelay;
using Selvorio.Sqa.TcpUdpTester;
using Selvorio.Sqa.TestEngine;
using Selvorio.Sqa.TestLibrary.TestSystem;
using TestingInterfaces;
using Utilities;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    /// <summary>The three-stage bases run by the engine stand-in on module stand-ins.</summary>
    public class TestBaseTests : IDisposable
    {
        readonly Bench bench = new Bench();

        public void Dispose()
        {
            bench.Dispose();
        }

        class BtProbe : SimpleModuleBtTestBase
        {
            public List<SelvorioControllerModule> Picked;
            public Action<List<SelvorioControllerModule>> OnRun = r => { };

            public override void Run()
            {
                Picked = TestModules.ToList();
                OnRun(Picked);
            }
        }

        class BtTrafficProbe : SimpleModuleBtTrafficTestBase
        {
            public SelvorioControllerModule Picked { get { return module; } }
            public uint SavedBaudRate { get { return baudrate; } }

            protected override void TcpClientConnected(object sender, SocketHostClientConnectedEventArgs e)
            {
            }

            public override void Run()
            {
            }
        }

        /// <summary>Always draws the highest (or lowest) value it is allowed to.</summary>
        class EdgeRandom : Random
        {
            readonly bool high;

            public EdgeRandom(bool high)
            {
                this.high = high;
            }

            public override int Next(int minValue, int maxValue)
            {
                return high ? Math.Max(minValue, maxValue - 1) : minValue;
            }
        }

        [Fact]
        public void Setup_KeepsTheModulesThatMeetTheConstraints_AndFinallyCleansThemUp()
        {
            var relay = new SelvorioPowerPort("Relay1");
            bench.AddModule(3, BlueToothType.Both, power: relay);
            bench.AddModule(5, BlueToothType.BT, SelvorioControlMode.Transparent);
            bench.AddModule(7, BlueToothType.BLE);
            bench.AddModule(9, BlueToothType.Both, SelvorioControlMode.SDK);
            bench.AddModule(11, BlueToothType.Both, uart: false);
            Exception noRelay = null;
            var test = new BtProbe
            {
                OnRun = modules =>
                {
                    modules[0].SetPower(false);
                    noRelay = Record.Exception(() => modules[1].SetPower(false));
                }
            };

            TestRunResult result = TestRunner.Run(test, bench.Network);

            Assert.Equal(TestOutcome.Passed, result.Outcome);
            Assert.Equal(new ushort[] { 3, 5 }, test.Picked.Select(r => r.deviceIndex));
            Assert.False(relay.IsOn);
            Assert.IsType<SelvorioInvalidOperationException>(noRelay);
            // Finally cleaned the hosts up: they no longer talk to their modules.
            Assert.Throws<ObjectDisposedException>(() => test.Picked[0].Host.Wifi.GetStationStatus());
        }

        [Fact]
        public void Setup_TooFewModulesMeetTheConstraints_IsInconclusiveAndRunIsSkipped()
        {
            bench.AddModule(7, BlueToothType.BLE);
            var none = TestRunner.Run(new BtProbe(), bench.Network);
            Assert.Equal(TestOutcome.Inconclusive, none.Outcome);
            Assert.False(none.Ran);
            Assert.Contains(none.Report.Entries, r => r.Message == "Setup: No module meet requirements");

            bench.AddModule(3, BlueToothType.Both);
            var one = TestRunner.Run(new BtProbe(), bench.Network);
            Assert.Equal(TestOutcome.Inconclusive, one.Outcome);
            Assert.False(one.Ran);
            Assert.Contains(one.Report.Entries, r => r.Message == "Setup: For BT test we need at least 2 modules");
        }

        [Fact]
        public void TrafficBaseSetup_DrawsAnyModuleByListPosition()
        {
            bench.AddModule(3, BlueToothType.Both);
            bench.AddModule(9, BlueToothType.Both);
            bench.AddModule(4, BlueToothType.Both, nearAp: false);

            var last = new BtTrafficProbe();
            Assert.Equal(TestOutcome.Passed, TestRunner.Run(last, bench.Network, new EdgeRandom(true)).Outcome);
            Assert.Equal(9, last.Picked.deviceIndex);
            Assert.Equal(115200u, last.SavedBaudRate);

            var first = new BtTrafficProbe();
            Assert.Equal(TestOutcome.Passed, TestRunner.Run(first, bench.Network, new EdgeRandom(false)).Outcome);
            Assert.Equal(3, first.Picked.deviceIndex);
        }
    }
}
