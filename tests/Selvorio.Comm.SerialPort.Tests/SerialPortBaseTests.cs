using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Selvorio.Comm.SerialPort;
using Stubs.Devices;
using Xunit;

namespace Selvorio.Comm.SerialPort.Tests
{
    /// <summary>
    /// SerialPortBase over a local port (BuiltInSerialPort on the stand-in serial link) to the
    /// stand-in command line, whose prompt "/> " ends each answer without a newline.
    /// </summary>
    public class SerialPortBaseTests
    {
        /// <summary>
        /// Line-based answers join their lines with Environment.NewLine, so the expected text
        /// follows the platform. Byte-based answers keep the device's own "\r\n".
        /// </summary>
        static readonly string NL = Environment.NewLine;

        [Fact]
        public void SendAndWaitForResponse_MatchesLinesAfterTheEchoOnly()
        {
            using (var port = Bench.OpenLocal(new CliDevice()))
            {
                Assert.True(port.SendAndWaitForResponse("add 2 3\r", "5", 2000));
                // "echo ok" is only in the echoed command line, which never counts; the answer is "ok".
                Assert.False(port.SendAndWaitForResponse("echo ok\r", "echo ok", 300));
            }
        }

        /// <summary>
        /// The lines are joined with "\r", not Environment.NewLine.
        /// </summary>
        [Fact]
        public void SendAndReturnResponse_ReturnsEveryLineFromTheEchoOnJoinedByEndOfLine()
        {
            using (var port = Bench.OpenLocal(new CliDevice()))
            {
                // The pending prompt leads the echo line.
                Assert.Equal("/> echo hi there\rhi there\r", port.SendAndReturnResponse("echo hi there\r", "hi there", 2000));
            }
        }

        [Fact]
        public void LineBased_WaitsForTheScrollToEndAfterTheEndPrompt()
        {
            using (var port = Bench.OpenLocal(new CliDevice()))
            {
                Assert.Equal("/> list 3" + NL + "line 1" + NL + "line 2" + NL + "line 3" + NL,
                    port.SendAndReturnResponseLineBased("list 3\r", Bench.EndPrompt("line 3"), 2000));
            }
        }

        [Fact]
        public void ByteBased_AnswersThePagingPromptAndReturnsTheTextAfterIt()
        {
            // With PageLines = 4, "list 6" pauses at "--More--" after four lines.
            using (var port = Bench.OpenLocal(new CliDevice { PageLines = 4 }))
            {
                var prompts = new[]
                {
                    new Prompt { cliPrompt = "--More--", responseToSend = " " },
                    new Prompt { cliPrompt = "/>", endPrompt = true }
                };
                // Text up to the paging prompt is dropped. The eight spaces between carriage
                // returns blank out the eight characters of "--More--", and the last two lines and
                // the closing prompt follow.
                Assert.Equal("\r        \rline 5\r\nline 6\r\n/> ", port.SendAndReturnResponseByteBased("list 6\r", prompts, 3000));
            }
        }

        [Fact]
        public void HistoryAndTriggers_SeeEachLineWithItsTime()
        {
            using (var port = Bench.OpenLocal(new CliDevice()))
            {
                var fired = new List<string>();
                // The list is locked because the trigger may run on another thread.
                EventTriggerDelegate onLine2 = (line, p) => { lock (fired) fired.Add(line.Line + (p == port ? " on port" : "")); };
                port.AddTrigger("line 2", onLine2);
                port.SendAndReturnResponseLineBased("list 2\r", Bench.EndPrompt("line 2"), 2000);
                Assert.Equal(new[] { "line 2 on port" }, fired);

                port.RemoveTrigger(onLine2);
                port.SendAndReturnResponseLineBased("list 2\r", Bench.EndPrompt("line 2"), 2000);
                Assert.Single(fired);

                Assert.Equal(new[] { "/> list 2", "line 1", "line 2" }, port.GetHistoryLines(3).Select(l => l.Line));
                // Banner, then two commands of three lines each.
                Assert.Equal(7, port.HistoryLinesAvailable());
                // The 60 s window covers everything since Open, so all seven lines come back.
                var recent = port.GetHistoryTime(60000);
                Assert.Equal(7, recent.Length);
                // TimeRecieved is local time; the -1 s lower bound allows for clock granularity.
                Assert.InRange((DateTime.Now - recent.Last().TimeRecieved).TotalSeconds, -1, 10);
            }
        }

        [Fact]
        public void WriteBytesAtBaudRate_SendsInChunksReportingProgress_AndStopsWhenCancelled()
        {
            var received = new MemoryStream();
            Action<Stream> sink = s =>
            {
                var buf = new byte[4096];
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                    lock (received) received.Write(buf, 0, n);
            };
            // The byte cast wraps, giving 0..255 repeated over 1200 bytes, so a reordered or
            // dropped chunk shows in the comparison.
            var data = Enumerable.Range(0, 1200).Select(i => (byte)i).ToArray();
            using (var port = new BuiltInSerialPort(new LinkedSerialComm("COM90", sink)))
            {
                port.Open();
                var status = new List<string>();
                port.WriteBytesAtBaudRate(data, s => status.Add(s.BytesSent + "/" + s.TotalBytes + " " + s.Message), CancellationToken.None);
                // One report comes before each 500-byte chunk, at 0, 500 and 1000, and none after
                // the last 200 bytes.
                Assert.Equal(new[]
                {
                    "0/1200 Querying baud rate...",
                    "0/1200 Sent 0 of 1200 bytes",
                    "500/1200 Sent 500 of 1200 bytes",
                    "1000/1200 Sent 1000 of 1200 bytes"
                }, status);
                // WriteBytesAtBaudRate can return before the sink has read everything, so the test
                // waits for all 1200 bytes.
                Bench.WaitFor(() => { lock (received) return received.Length == 1200; });
                Assert.Equal(data, received.ToArray());

                status.Clear();
                // The token is already cancelled, so only the baud query is reported and no byte
                // goes out.
                port.WriteBytesAtBaudRate(data, s => status.Add(s.Message), new CancellationToken(true));
                Assert.Equal(new[] { "Querying baud rate..." }, status);
                // The pause gives any stray write time to arrive before the count is checked to
                // still be 1200.
                Thread.Sleep(100);
                Assert.Equal(1200, received.Length);
            }
        }

        [Fact]
        public void ShortWait_TimesOutOnTimeWhileALongerWaitIsStillQueued()
        {
            using (var port = Bench.OpenLocal(new CliDevice()))
            {
                // The answered wait stays queued for the time thread until its 5 s are up.
                Assert.True(port.SendAndWaitForResponse("add 2 3\r", "5", 5000));
                var started = DateTime.UtcNow;
                // This wait must give up within 2 s, even though the 5 s wait before it is still
                // queued.
                Assert.False(port.SendAndWaitForResponse("add 1 1\r", "nothing", 300));
                Assert.InRange((DateTime.UtcNow - started).TotalMilliseconds, 0, 2000);
            }
        }

        [Fact]
        public void LineLongerThanTheReceiveBuffer_ComesOutWhole()
        {
            // Whatever is written is discarded. The port is never opened; PrintToCli alone
            // produces the RxLine events.
            var port = new BuiltInSerialPort(new LinkedSerialComm("COM92", s => { }));
            var lines = new List<string>();
            port.RxLine += l => lines.Add(l.Line);
            // 8000 fields of five characters make 40000 characters with no line end.
            var text = string.Concat(Enumerable.Range(0, 8000).Select(i => i.ToString("D4") + ","));
            port.PrintToCli(text);
            Assert.Equal(text, string.Concat(lines));
        }

        [Fact]
        public void AnsiEscapeHandler_DropsRecognisedSequencesAndPassesBrokenOnes()
        {
            var port = new BuiltInSerialPort(new LinkedSerialComm("COM91", s => { }));
            var lines = new List<string>();
            port.RxLine += l => lines.Add(l.Line);
            var handler = new AnsiEscapeHandler(port);
            // ESC[2J and ESC7 and ESC[1;31m / ESC[0m go; ESC X keeps X; ESC[1;H keeps H.
            port.PrintToCli("\u001b[2Jtop\u001b7 \u001b[1;31mred\u001b[0m \u001bXy\u001b[1;Hz");
            // After Dispose the handler filters nothing, so the same escape passes through as raw
            // text.
            handler.Dispose();
            port.PrintToCli("\u001b[0mraw");
            Assert.Equal(new[] { "top red XyHz", "\u001b[0mraw" }, lines);
        }
    }
}
