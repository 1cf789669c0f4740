using System;
using System.Threading;
using Selvorio.Comm.Traffic;
using Selvorio.Comm.Traffic.Stubs;
using Utilities;

/// <summary>
/// 009: two ports of the loopback traffic-generator stand-in joined by a cable; a stream group
/// runs a stream each way for half a second, then port 2's capture is filtered by a VLAN trigger.
/// </summary>
static class TrafficExample
{
    public static void Run(string[] args)
    {
        var generator = new LoopbackTrafficGenerator();
        var port1 = generator.AddPort();
        var port2 = generator.AddPort();
        LoopbackTrafficGenerator.Connect(port1, port2);
        TrafficPortEventSink.TrafficPortEvent += (s, e) => Console.WriteLine("  [" + e.Address + "] " + e.Description);

        var a = new MacAddress("00:11:22:33:44:55");
        var b = new MacAddress("66:77:88:99:aa:bb");
        // "up" runs from port1 to port2 with a as source, and "down" runs back the other way.
        var up = port1.AddTestStream("up", new Frame(a, b, 100), new FrameMods(), port2);
        var down = port2.AddTestStream("down", new Frame(b, a, 200), new FrameMods(), port1);
        up.SetStreamRate(new TrafficRateFps(200));
        // At 200 and 100 frames a second, the 500 ms run gives about 100 frames up and 50 down.
        down.SetStreamRate(new TrafficRateFps(100));

        // Offset 14 is right after the 14-byte Ethernet header (two 6-byte MACs and a 2-byte
        // type), where an 802.1Q tag's TCI starts. Mask 0x0fff keeps the 12-bit VLAN ID and drops
        // priority and DEI, so the value 0x0064 matches VLAN 100.
        var vlan100 = new TriggerDescriptor(14, new byte[] { 0x00, 0x64 }, new byte[] { 0x0f, 0xff });
        port2.ConfigureTriggers(new[] { vlan100 });
        // Capture starts before the group does, so frames from the very start of the run are seen.
        port2.StartCapture();

        var group = new StreamGroup(new ITrafficPort[] { port1, port2 });
        group.Start();
        Thread.Sleep(500);
        group.Stop();
        port2.StopCapture();

        up.UpdateCounter();
        down.UpdateCounter();
        port2.UpdateCounters();
        Console.WriteLine("Stream up: sent " + up.TxFrameCount + ", received " + up.RxFrameCount);
        Console.WriteLine("Stream down: sent " + down.TxFrameCount + ", received " + down.RxFrameCount);
        Console.WriteLine("Port 2 trigger 0 (VLAN 100) matched " + port2.GetTriggerStatistics(0).RxFrames + " frames");
        Frame[] triggered = port2.GetCapturedTriggerFrames(vlan100);
        // The check on Length keeps triggered[0] from throwing when nothing matched.
        Console.WriteLine("Captured VLAN 100 frames: " + triggered.Length + (triggered.Length > 0 ? ", first: " + triggered[0] : ""));
    }
}
