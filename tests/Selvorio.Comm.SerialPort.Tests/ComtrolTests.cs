using System.Collections.Generic;
using Selvorio.Comm.SerialPort;
using Stubs.Devices;
using Xunit;

namespace Selvorio.Comm.SerialPort.Tests
{
    /// <summary>
    /// ComtrolSerialPort on the stand-in device server, whose web and data ports the ComtrolComm
    /// settings point at.
    /// </summary>
    public class ComtrolTests
    {
        [Fact]
        public void ComtrolPort_CarriesDataBothWays_ReadsTheBaudFromTheWebPage_AndRaisesConnectEvents()
        {
            var dev = new CliDevice();
            using (var server = new ComtrolDeviceServer(1, n => dev.Run))
            {
                // These settings are static, so each test points them at its own server before it
                // makes any port.
                ComtrolComm.WebPort = server.WebPort;
                ComtrolComm.DataPortBase = server.DataPortBase;
                server.SetBaud(1, 57600);
                var port = (ComtrolSerialPort)new ComtrolSerialAddr(new Utilities.IpAddress("127.0.0.1"), (ushort)server.DataEndPoint(1).Port).ToSerialPort();
                var events = new List<string>();
                var sent = new List<string>();
                port.Connected += (s, e) => events.Add("connected");
                port.Disconnected += (s, e) => events.Add("disconnected");
                port.TxLine += l => sent.Add(l.Line);
                try
                {
                    port.Open();
                    Assert.True(port.SendAndWaitForResponse("add 40 2\r", "42", 2000));
                    Assert.Equal(new[] { "add 40 2" }, sent);
                    Assert.Equal(57600, port.GetBaudRate());
                    // The baud is only read from the web page; nothing is posted to the
                    // configuration form.
                    Assert.Equal(0, server.ConfigPosts);
                    port.Close();
                    Assert.Equal(new[] { "connected", "disconnected" }, events);
                }
                finally
                {
                    // The port stays in the ComtrolServer registry until removed, so a later test
                    // asking for this endpoint gets a new port.
                    ComtrolServer.Remove(port);
                }
            }
        }

        [Fact]
        public void ComtrolPort_HeldByAStaleSession_IsResetThroughTheWebFormKeepingItsBaud()
        {
            var dev = new CliDevice();
            using (var server = new ComtrolDeviceServer(2, n => dev.Run))
            {
                ComtrolComm.WebPort = server.WebPort;
                ComtrolComm.DataPortBase = server.DataPortBase;
                server.SetBaud(2, 230400);
                // Hold leaves a stale session on channel 2, so Open has to clear it through the
                // web form.
                server.Hold(2);
                var port = ComtrolServer.GetComtrolSerialPort(server.DataEndPoint(2));
                try
                {
                    port.Open();
                    // Disabled (dropping the stale session), then enabled again.
                    Assert.Equal(2, server.ConfigPosts);
                    Assert.Equal(230400, server.GetBaud(2));
                    Assert.True(port.SendAndWaitForResponse("add 1 1\r", "2", 2000));
                    // The reset reaches the device with no command of its own; only "add 1 1" is
                    // counted.
                    Assert.Equal(1, dev.Commands);
                }
                finally
                {
                    ComtrolServer.Remove(port);
                }
            }
        }

        [Fact]
        public void ComtrolPort_ClosesWhenTheDeviceServerEndsTheSession()
        {
            // The device ends the session when the next command arrives, so the close comes from
            // the server end.
            var dev = new CliDevice { DropOnNextCommand = true };
            using (var server = new ComtrolDeviceServer(1, n => dev.Run))
            {
                ComtrolComm.WebPort = server.WebPort;
                ComtrolComm.DataPortBase = server.DataPortBase;
                var port = ComtrolServer.GetComtrolSerialPort(server.DataEndPoint(1));
                try
                {
                    port.Open();
                    port.WriteBytes(System.Text.Encoding.ASCII.GetBytes("add 1 1\r"));
                    // Close is never called, so IsOpen has to drop by itself within 3 s.
                    Bench.WaitFor(() => !port.IsOpen, 3000);
                }
                finally
                {
                    ComtrolServer.Remove(port);
                }
            }
        }
    }
}
