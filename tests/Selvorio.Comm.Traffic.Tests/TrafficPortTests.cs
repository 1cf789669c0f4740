using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selvorio.Comm.Traffic;
using Selvorio.Comm.Traffic.Stubs;
using Utilities;
using Xunit;

namespace Selvorio.Comm.Traffic.Tests
{
    /// <summary>
    /// 009's traffic contracts run on the loopback traffic-generator stand-in.
    /// </summary>
    public class TrafficPortTests
    {
        static readonly MacAddress Sa = new MacAddress("00:11:22:33:44:55");
        static readonly MacAddress Da = new MacAddress("66:77:88:99:aa:bb");

        [Fact]
        public void StreamGroup_StartsAndStopsTheStreamsOfItsPorts()
        {
            var generator = new LoopbackTrafficGenerator();
            var p1 = generator.AddPort();
            var p2 = generator.AddPort();
            LoopbackTrafficGenerator.Connect(p1, p2);
            var s1 = p1.AddTestStream("up", new Frame(Sa, Da, 10), new FrameMods(), p2);
            var s2 = p2.AddTestStream("down", new Frame(Da, Sa, 20), new FrameMods(), p1);
            s1.SetStreamRate(new TrafficRateFps(500));
            s2.SetStreamRate(new TrafficRateFps(500));
            var group = new StreamGroup(new ITrafficPort[] { p1, p2 });

            group.Start();
            // Averages of the counter readings taken every 50 ms while the streams run.
            var averages = s1.GetAverageCounters(300, 50);
            group.Stop();

            s1.UpdateCounter();
            s2.UpdateCounter();
            ulong sent = s1.TxFrameCount;
            Assert.True(sent > 0);
            Assert.Equal(sent, s1.RxFrameCount);
            Assert.True(s2.TxFrameCount > 0);
            Assert.True((ulong)averages["TxFrameRate"] > 0);
            Assert.Equal(0.0, (double)averages["RxAverageLatency"]);

            // Nothing more is sent once the group is stopped.
            Thread.Sleep(50);
            s1.UpdateCounter();
            Assert.Equal(sent, s1.TxFrameCount);
            p2.UpdateCounters();
            Assert.Equal(sent, p2.RxFrames);
        }

        [Fact]
        public void CaptureAndTriggers_SelectTheMatchingFrames()
        {
            var port = new LoopbackTrafficGenerator().AddPort();
            var events = new List<TrafficPortEventArgs>();
            TrafficPortEventSink.TrafficPortEvent += (s, e) => { if (s == port) events.Add(e); };
            // VLAN id 100 (any priority), and EtherType 0x8100 exactly.
            var vlan100 = new TriggerDescriptor(14, new byte[] { 0x00, 0x64 }, new byte[] { 0x0f, 0xff });
            var tagged = new TriggerDescriptor(12, 0x81, 0x00);

            port.ConfigureTriggers(new[] { vlan100, tagged });
            port.StartCapture();
            port.SendFrames(new Frame(Sa, Da, 100), 2);
            var prio = new Frame(Sa, Da, 100);
            prio.COS = 7;
            port.SendFrames(prio, 1);
            port.SendFrames(new Frame(Sa, Da, 200), 1);
            port.SendFrames(new Frame(Sa, Da), 1);
            port.StopCapture();
            port.UpdateCounters();

            Assert.Equal(5, port.GetCapturedCount());
            Assert.Equal(3, port.GetCapturedTriggerFrames(vlan100).Length);
            Assert.Equal(4, port.GetCapturedTriggerFrames(tagged).Length);
            Assert.Equal(5, port.GetCapturedTriggerFrames(null).Length);
            Assert.Equal(3ul, port.GetTriggerStatistics(0).RxFrames);
            Assert.Equal(4ul, port.GetTriggerStatistics(1).RxFrames);
            Assert.Equal(5ul, port.RxFrames);
            Assert.Equal(5ul, port.TxFrames);
            Assert.Contains(events, e => e.Action == TrafficPortEventType.ConfigureTriggers && e.Description == "Configuring 2 triggers");

            // Dequeue takes the frames out of the capture; Get leaves them.
            Assert.Equal(2, port.DequeueCapturedFrames(2).Length);
            Assert.Equal(3, port.GetCapturedFrames().Length);

            // A length filter on the next capture: 64 bytes on the wire (60 + FCS) only.
            port.StartCapture(new CaptureMods { FilterFrameLength = CaptureFilterMode.Include, MinFrameLength = 64, MaxFrameLength = 64 });
            port.SendFrames(new Frame(60), 1);
            port.SendFrames(new Frame(100), 1);
            Assert.Equal(60, port.GetCapturedFrames().Single().FrameData.Length);
            Assert.Equal(new Frame[0], new LoopbackTrafficGenerator().AddPort().GetCapturedTriggerFrames(vlan100));
        }
    }
}
