using FrameLib;
using Utilities;
using Xunit;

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
        }
    }
}
