using System;
using System.Linq;
using Selvorio.Comm.EthernetSwitch;
using Selvorio.Comm.Traffic;
using Selvorio.Comm.Traffic.Stubs;
using Selvorio.Utils.Internal.PortMap;
using SnmpSwitch;

/// <summary>
/// 007: an Ethernet switch device from the port map, on the switch stand-in: connect, disable a
/// port, print the status table, then send a burst through a traffic port behind Ge2 (VLAN 1538)
/// from a loopback generator port wired to Ge1.
/// </summary>
static class EthernetSwitchExample
{
    public static void Run(string[] args)
    {
        var map = new PortMap(new[] { typeof(EthSwitchDevice).Assembly });
        var device = (EthSwitchDevice)map.AddDevice("Ethernet Traffic Switch");
        device.Model = EthSwitchModel.Hp2510G24;
        using (var sw = new SwitchStandIn("private", 24))
        {
            device.Ip = new Utilities.IpAddress("127.0.0.1");
            device.SnmpPort = (ushort)sw.SnmpPort;
            IPortMapDeviceManager manager = device.Manager;
            foreach (string name in new[] { "Connect", "Disable Ge24" })
                manager.GetProcedures(map).Single(p => p.Name == name).Perform(manager, map);
            sw.SetCable(23, false);
            Console.Write(manager.CurrentStatus);

            var generatorPort = new LoopbackTrafficGenerator().AddPort();
            generatorPort.FrameTransmitted += (p, bytes) => sw.Receive(1, bytes);
            sw.Transmitted += (ifIndex, bytes) => Console.WriteLine("switch out of ifIndex {0}: {1}", ifIndex, BitConverter.ToString(bytes, 0, 16));
            var ge = device.Ports.OfType<EthSwitchPortGe>().ToList();
            var port = new EthSwitchTrafficPort(generatorPort, device.Manager.Host, ge[0], ge[1]);
            var frame = new Frame(port.UniqueMac("00aabb"), new Utilities.MacAddress("00:11:22:33:44:55"));
            port.SendFrames(frame, 2);
            port.UpdateCounters();
            Console.WriteLine("Tx frames: {0}; frames out of Ge2: {1}", port.TxFrames, sw.GetOutFrames(2));
            manager.GetProcedures(map).Single(p => p.Name == "Disconnect").Perform(manager, map);
        }
    }
}
