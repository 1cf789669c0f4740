using System;
using System.Linq;
using Selvorio.Comm.EthernetSwitch;
using Selvorio.Utils.Internal.PortMap;
using SnmpSwitch;
using Utilities;
using Xunit;

namespace Selvorio.Comm.EthernetSwitch.Tests
{
    public class EthSwitchDeviceTests
    {
        /// <summary>
        /// Splitting on both CR and LF with empty entries removed gives the same lines for CRLF or
        /// LF endings.
        /// </summary>
        private static string[] StatusLines(IPortMapDeviceManager manager)
        {
            return manager.CurrentStatus.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static void Run(IPortMapDeviceManager manager, PortMap map, string procedure)
        {
            // Single throws when the name is missing or listed twice.
            var p = manager.GetProcedures(map).Single(r => r.Name == procedure);
            // The procedure name is the assertion message, so a refusal names the step.
            Assert.True(p.CanPerform(manager, map), procedure);
            p.Perform(manager, map);
        }

        [Fact]
        public void ProceduresChangeTheSwitchAndTheStatusTableShowsIt()
        {
            var map = new PortMap(new[] { typeof(EthSwitchDevice).Assembly });
            var device = (EthSwitchDevice)map.AddDevice("Ethernet Traffic Switch");
            device.Name = "Bench switch";
            device.Model = EthSwitchModel.DGS_1510_20;   // Ge1..Ge18, Te1..Te2 = ifIndex 1..20
            using (var sw = new SwitchStandIn("private", 20))
            {
                device.Ip = new IpAddress("127.0.0.1");
                device.SnmpPort = (ushort)sw.SnmpPort;
                IPortMapDeviceManager manager = device.Manager;
                int statusChanges = 0;
                manager.StatusChanged += (s, e) => statusChanges++;

                // Enable and Disable for each of the 20 ports, plus three more.
                Assert.Equal(3 + 2 * 20, manager.GetProcedures(map).Count());
                Assert.Equal(new[] { "Bench switch: Not Connected" }, StatusLines(manager));
                // Port procedures cannot be performed until connected.
                Assert.False(manager.GetProcedures(map).Single(r => r.Name == "Disable Ge2").CanPerform(manager, map));

                Run(manager, map, "Connect");
                // Port 3 with its cable out must read Enabled but Down.
                sw.SetCable(3, false);
                Run(manager, map, "Disable Ge2");
                // Disabling then enabling Te2 must end Enabled and Up.
                Run(manager, map, "Disable Te2");
                Run(manager, map, "Enable Te2");
                Run(manager, map, "Refresh");

                string[] lines = StatusLines(manager);
                Assert.Equal("Bench switch: Connected", lines[0]);
                // Three header lines, then one row per ifIndex: Ge1 at 3, Te2 at 3 + 19 = 22.
                Assert.Equal(3 + 20, lines.Length);
                Assert.Equal("Ge1   | Enabled      | Up", lines[3]);
                Assert.Equal("Ge2   | Disabled     | Down", lines[4]);
                Assert.Equal("Ge3   | Enabled      | Down", lines[5]);
                Assert.Equal("Te2   | Enabled      | Up", lines[22]);
                Assert.False(manager.GetProcedures(map).Single(r => r.Name == "Connect").CanPerform(manager, map));

                // Removing the device from the map disconnects it.
                map.RemoveDevice(device);
                Assert.Equal(new[] { "Bench switch: Not Connected" }, StatusLines(manager));
                // Only two StatusChanged events across connect, the port steps, refresh and
                // removal.
                Assert.Equal(2, statusChanges);
            }
        }

        [Fact]
        public void PortsTheSwitchDoesNotAnswerShowAnErrorRow()
        {
            var device = new EthSwitchDevice { Model = EthSwitchModel.Hp2510G24 };
            using (var sw = new SwitchStandIn("private", 23))
            {
                device.Ip = new IpAddress("127.0.0.1");
                device.SnmpPort = (ushort)sw.SnmpPort;
                device.Manager.Connect();
                string[] lines = StatusLines(device.Manager);
                Assert.Equal("Ge23  | Enabled      | Up", lines[25]);
                Assert.StartsWith("Ge24  | <ERROR>noSuchName", lines[26]);
                device.Manager.Disconnect();
            }
        }

        [Fact]
        public void ConnectWithAWrongCommunityFailsAndStaysDisconnected()
        {
            var device = new EthSwitchDevice { Model = EthSwitchModel.Hp2510G24, Community = "wrong" };
            using (var sw = new SwitchStandIn("private", 24))
            {
                device.Ip = new IpAddress("127.0.0.1");
                device.SnmpPort = (ushort)sw.SnmpPort;
                // The failed Connect throws and must leave the manager disconnected.
                Assert.Throws<SnmpException>(() => device.Manager.Connect());
                Assert.False(device.Manager.IsConnected);
            }
        }
    }
}
