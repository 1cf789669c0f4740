using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.EthernetSwitch;
using Selvorio.Comm.Traffic;
using Selvorio.Comm.Traffic.Stubs;
using SnmpSwitch;
using Utilities;
using Xunit;

namespace Selvorio.Comm.EthernetSwitch.Tests
{
    public class EthSwitchTrafficPortTests
    {
        // dst 00:11:22:33:44:55, src 00:aa:bb:cc:dd:ee, ethertype 0x88b5, 46 payload bytes.
        private static byte[] Untagged(byte last)
        {
            // Sixty bytes is the shortest Ethernet frame without its FCS. Only the last byte
            // varies, so frames made by different calls can be told apart at the far end.
            var bytes = new byte[60];
            new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x00, 0xaa, 0xbb, 0xcc, 0xdd, 0xee, 0x88, 0xb5 }.CopyTo(bytes, 0);
            bytes[59] = last;
            return bytes;
        }

        [Fact]
        public void FramesGoOutTaggedWithThePortVlanAndTheSwitchCountsTheDeviceSide()
        {
            var device = new EthSwitchDevice { Model = EthSwitchModel.DGS_1510_20 };   // Te1 = ifIndex 19
            var te1 = device.Ports.OfType<EthSwitchPortTe>().First();
            var ge5 = device.Ports.OfType<EthSwitchPortGe>().Single(p => p.PortNumber == 5);
            using (var sw = new SwitchStandIn("private", 20))
            {
                device.Ip = new IpAddress("127.0.0.1");
                device.SnmpPort = (ushort)sw.SnmpPort;
                device.Manager.Connect();

                var generatorPort = new LoopbackTrafficGenerator().AddPort();
                var onWire = new List<byte[]>();
                var outOfSwitch = new List<KeyValuePair<int, byte[]>>();
                // Each frame the generator sends is recorded as it left the port, then handed to
                // the switch on the Te1 ifIndex, as if carried by the cable between them.
                generatorPort.FrameTransmitted += (p, bytes) => { onWire.Add(bytes); sw.Receive(19, bytes); };
                sw.Transmitted += (ifIndex, bytes) => outOfSwitch.Add(new KeyValuePair<int, byte[]>(ifIndex, bytes));

                var port = new EthSwitchTrafficPort(generatorPort, device.Manager.Host, te1, ge5);
                port.SendFrames(new Frame(Untagged(1)), 3);
                // TxFrames is checked only after this refresh.
                port.UpdateCounters();

                // VLAN 1536+5 = 0x0605 goes in after the source MAC; the switch takes it off at Ge5.
                byte[] tagged = Untagged(1).Take(12).Concat(new byte[] { 0x81, 0x00, 0x06, 0x05 }).Concat(Untagged(1).Skip(12)).ToArray();
                Assert.Equal(3, onWire.Count);
                Assert.All(onWire, b => Assert.Equal(tagged, b));
                // All three frames leave by ifIndex 5, the Ge5 side.
                Assert.Equal(new[] { 5, 5, 5 }, outOfSwitch.Select(o => o.Key));
                Assert.Equal(Untagged(1), outOfSwitch[0].Value);
                Assert.Equal(3UL, port.TxFrames);

                // What the device sends into Ge5 is the port's Rx count, from the reset on.
                sw.Receive(5, Untagged(2));
                sw.Receive(5, Untagged(3));
                Assert.Equal(2UL, port.RxFrames);
                // From here the Rx count starts again at zero, and later frames add to it.
                port.ResetCounters();
                Assert.Equal(0UL, port.RxFrames);
                sw.Receive(5, Untagged(4));
                Assert.Equal(1UL, port.RxFrames);

                Assert.True(port.IsLinked());
                // IsLinked follows the Ge5 cable, not the Te1 side.
                sw.SetCable(5, false);
                Assert.False(port.IsLinked());
                device.Manager.Disconnect();
            }
        }
    }
}
