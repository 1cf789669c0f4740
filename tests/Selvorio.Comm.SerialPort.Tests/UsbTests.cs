using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.Comm.SerialPort;
using Stubs.Devices;
using Xunit;

namespace Selvorio.Comm.SerialPort.Tests
{
    /// <summary>
    /// The USB dongle's endpoint ports on the libusbK stand-in: the control endpoint is served by
    /// the stand-in command line, the data endpoint loops back.
    /// </summary>
    public class UsbTests
    {
        [Fact]
        public void DongleControlEndpoint_AssemblesLinesForSendAndWait_AndDataEndpointLoopsBack()
        {
            var dev = new CliDevice();
            // The command line serves the control endpoint at address 7.
            UsbKEmulator.Plug(7, dev.Run);
            try
            {
                var port = (UsbEndpoint)new SelvorioUsbEndpointAddr(7).ToSerialPort();
                Assert.Equal("Control", port.BusName);
                port.Open();
                Assert.True(port.SendAndWaitForResponse("add 20 22\r", "42", 2000));
                // The banner is the first history line, so history starts at Open.
                Assert.Equal("Selvorio CLI", port.GetHistory().First().Line);

                var data = ((UsbDevicePortWifiDongle)port.Parent).DataPort;
                var lines = new List<string>();
                data.RxLine += l => { lock (lines) lines.Add(l.Line); };
                // "po" has no line end, so only "ping" is raised as a line.
                data.WriteBytes(Encoding.ASCII.GetBytes("ping\r\npo"));
                Bench.WaitFor(() => { lock (lines) return lines.Count == 1; });
                Assert.Equal(new[] { "ping" }, lines);
                port.Parent.Close();
            }
            finally
            {
                UsbKEmulator.Unplug(7);
            }
            // Once unplugged, the address resolves to no port.
            Assert.Null(new SelvorioUsbEndpointAddr(7).ToSerialPort());
        }
    }
}
