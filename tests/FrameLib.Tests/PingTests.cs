using System.Threading;
using FrameLib;
using Utilities;
using Xunit;

// FindLocal leaves the pings from the other local addresses running after it returns; their
// fallback starts a process, which must not overlap other tests or the test host's exit.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrameLib.Tests
{
    public class PingTests
    {
        /// <summary>
        /// Needs a raw ICMP socket: run as root (as CI does) or with CAP_NET_RAW. On loopback the
        /// socket also sees its own echo request before the reply.
        /// </summary>
        [Fact]
        public void PingAndFindLocal_OnLoopback()
        {
            var loopback = new IpAddress("127.0.0.1");

            Assert.True(Ping.TryPing(loopback, loopback));
            Assert.NotNull(Ping.FindLocal(loopback));
            // The other addresses' pings time out after 3 s, then try the fallback; let them end.
            Thread.Sleep(4000);
        }
    }
}
