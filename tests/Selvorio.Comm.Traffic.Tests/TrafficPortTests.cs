using System.Threading;
using Selvorio.Comm.Traffic;
using Selvorio.Comm.Traffic.Stubs;
using Utilities;
using Xunit;

// The Mono test host crashed now and then (about once in 30 runs) with both classes running side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

            // Nothing more is sent once the group is stopped.
            Thread.Sleep(50);
            s1.UpdateCounter();
            Assert.Equal(sent, s1.TxFrameCount);
            p2.UpdateCounters();
            Assert.Equal(sent, p2.RxFrames);
        }
    }
}
