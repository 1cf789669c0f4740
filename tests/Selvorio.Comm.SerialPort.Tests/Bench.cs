using System;
using System.Linq;
using System.Threading;
using Selvorio.Comm.SerialPort;
using Stubs.Devices;
using Xunit;

// The ports share static state (the trigger thread, ComtrolComm's web/data port settings, the
// port registries), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selvorio.Comm.SerialPort.Tests
{
    static class Bench
    {
        static int nextPort = 40;

        /// <summary>A local port whose cable leads to the device; open, with the banner read.</summary>
        public static BuiltInSerialPort OpenLocal(CliDevice dev)
        {
            var port = new BuiltInSerialPort(new LinkedSerialComm("COM" + Interlocked.Increment(ref nextPort), dev.Run));
            port.Open();
            WaitFor(() => port.GetHistory().Any(l => l.Line == dev.Banner));
            return port;
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition() && DateTime.UtcNow < until)
                Thread.Sleep(10);
            Assert.True(condition(), "condition not met within " + ms + " ms");
        }

        public static Prompt[] EndPrompt(string text, bool dontWaitForScrollEnd = false)
        {
            return new[] { new Prompt { cliPrompt = text, endPrompt = true, dontWaitForScrollEnd = dontWaitForScrollEnd } };
        }
    }
}
