using System;
using System.Linq;
using System.Text;
using Selvorio.Comm.SerialPort;
using Selvorio.Comm.Telnet;
using Stubs.Devices;
using TelnetControl;
using Xunit;

namespace Selvorio.Comm.SerialPort.Tests
{
    /// <summary>
    /// 008 on the stand-in telnet server, with the stand-in command line behind it.
    /// </summary>
    public class TelnetTests
    {
        /// <summary>
        /// Line-based answers are joined with the platform line end.
        /// </summary>
        static readonly string NL = Environment.NewLine;

        [Fact]
        public void TelnetPort_NegotiatesFiltersAnsi_AndReconnectsOnSendAfterTheLinkDrops()
        {
            // With Ansi set, the device colours its prompt, and the port has to strip the escapes.
            var dev = new CliDevice { Ansi = true };
            using (var server = new TelnetDeviceServer(dev.Run))
            {
                var port = TelnetCollection.GetTelnetPort(server.EndPoint);
                var rx = new StringBuilder();
                // The builder is locked because bytes may arrive on another thread.
                port.RxByte += b => { lock (rx) rx.Append((char)b); };
                try
                {
                    port.Open();
                    // The green prompt arrives without its escapes.
                    Bench.WaitFor(() => { lock (rx) return rx.ToString() == "Selvorio CLI\r\n/> "; });
                    Assert.Equal("echo abc\r\nabc\r\n/> ", port.SendAndReturnResponseByteBased("echo abc\r", Bench.EndPrompt("/>"), 3000));
                    lock (server.Negotiation)
                        Assert.Equal(new[] { "DO 1", "DO 3", "WILL 3", "WONT 24" }, server.Negotiation.Distinct().OrderBy(x => x));

                    // Dropped link: once the client notices, the wrapper closes (IsOpen changes) and
                    // the first send reconnects, then sends again.
                    var comm = TelnetCollection.GetTelnetComm(server.EndPoint);
                    var closed = new System.Threading.ManualResetEvent(false);
                    // The IsOpen change is the sign that the client noticed the drop.
                    comm.PropertyChanged += (s, e) => { if (e.PropertyName == "IsOpen") closed.Set(); };
                    server.DropAll();
                    Assert.True(closed.WaitOne(6000));
                    // Here "3" ends the answer without waiting for the scroll. EndsWith allows for
                    // text received on reconnect ahead of the echo.
                    var answer = port.SendAndReturnResponseLineBased("add 1 2\r", Bench.EndPrompt("3", true), 3000);
                    Assert.EndsWith("/> add 1 2" + NL + "3" + NL, answer);
                    // A second session means the send reconnected rather than writing to the dead
                    // link.
                    Assert.Equal(2, dev.Sessions);
                }
                finally
                {
                    TelnetCollection.Remove(TelnetCollection.GetTelnetComm(server.EndPoint));
                }
            }
        }

        [Fact]
        public void TelnetStream_ReadsLinesAndWaitsForText()
        {
            var dev = new CliDevice();
            using (var server = new TelnetDeviceServer(dev.Run))
            {
                // This stream is not in TelnetCollection, so only Disconnect is needed to clean
                // up.
                var ts = new TelnetStream("127.0.0.1", server.EndPoint.Port);
                ts.Connect();
                try
                {
                    // "selvorio" finds "Selvorio CLI", so the match ignores case, and the whole
                    // line comes back.
                    Assert.Equal("Selvorio CLI", ts.WaitForString("selvorio", TimeSpan.FromSeconds(3)));
                    ts.SendString("add 2 2\r\n");
                    Assert.Equal("4", ts.WaitForString("4", TimeSpan.FromSeconds(3)));
                }
                finally
                {
                    ts.Disconnect();
                }
            }
        }

        [Fact]
        public void HostCli_LogsInWithPrompts_AndReconnectsAndResendsWhenTheLinkDrops()
        {
            var dev = new CliDevice { User = "admin", Password = "secret" };
            using (var server = new TelnetDeviceServer(dev.Run))
            {
                var port = TelnetCollection.GetTelnetPort(server.EndPoint);
                // Byte-based sending keeps the device's "\r\n" in the answers checked below.
                var cli = new HostCli(port) { SendOption = HostCli.SendOptions.ByteBased, MillisecondsToWait = 3000 };
                cli.AddPrompt(new Prompt { cliPrompt = "login:", responseToSend = "admin\r\n" });
                cli.AddPrompt(new Prompt { cliPrompt = "Password:", responseToSend = "secret\r\n" });
                cli.AddPrompt(new Prompt { cliPrompt = "/>", endPrompt = true });
                try
                {
                    // The login prompts are answered along the way, but the returned text starts
                    // at the echo.
                    Assert.Equal("add 5 6\r\n11\r\n/> ", cli.SendMessage("add 5 6"));

                    // Link dropped between commands: the next send reopens and logs in first.
                    server.DropAll();
                    Bench.WaitFor(() => !port.IsOpen);
                    Assert.Equal("add 1 1\r\n2\r\n/> ", cli.SendMessage("add 1 1"));

                    // Link dropped by the command itself: no answer, so reconnect and resend.
                    dev.DropOnNextCommand = true;
                    Assert.Equal("add 2 2\r\n4\r\n/> ", cli.SendMessage("add 2 2"));
                    // There are three sessions: the first one, the one after DropAll, and the one
                    // after the dropped command.
                    Assert.Equal(3, dev.Sessions);
                    Assert.Equal(3, dev.Commands);
                }
                finally
                {
                    TelnetCollection.Remove(TelnetCollection.GetTelnetComm(server.EndPoint));
                }
            }
        }

        [Fact]
        public void TelnetClient_DeliversALoneEchoedByteAtOnce()
        {
            using (var server = new TelnetDeviceServer(new CliDevice().Run))
            {
                // The client is used directly, with no port wrapper.
                var cli = new TelnetClient("127.0.0.1", server.EndPoint.Port);
                var rx = new StringBuilder();
                cli.DataReceived += b => { lock (rx) rx.Append(Encoding.ASCII.GetString(b)); };
                cli.Connect();
                try
                {
                    Bench.WaitFor(() => { lock (rx) return rx.ToString().EndsWith("/> "); });
                    // The command line echoes the one typed character by itself.
                    cli.SendString("x");
                    Bench.WaitFor(() => { lock (rx) return rx.ToString().EndsWith("/> x"); }, 3000);
                }
                finally
                {
                    cli.Disconnect();
                }
            }
        }

        [Fact]
        public void TelnetParsing_LeavesASequenceCutOffByTheEndOfTheChunk()
        {
            // "a", then IAC DO whose option byte is still to come, or a lone IAC.
            Assert.Empty(TelnetCommandBase.GetCommands(new byte[] { (byte)'a', 255, 253 }, 0, 3));
            Assert.Equal(new[] { (byte)'a' }, TelnetCommandBase.GetData(new byte[] { (byte)'a', 255 }, 0, 2));
        }
    }
}
