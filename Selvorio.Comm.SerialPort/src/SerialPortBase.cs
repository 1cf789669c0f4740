/*
 * Provides the shared behaviour of every serial-port kind: derived classes supply the transport
 * (open, close, raw writes, SendLine, baud rate) and pass received data back through
 * OnRecievedByte and OnRecievedLine, which keep a bounded line history, raise the RxByte/RxLine
 * events and run registered line triggers. The send-and-wait methods combine these pieces. Each
 * creates a TriggerOnTimeHolder and puts it on a static deadline list that one background thread
 * watches for all ports. It then registers the holder's ReceiveLine as a line trigger, sends the
 * command, wakes that thread and blocks until a matching line or the deadline releases it. The
 * prompt-based variants instead subscribe to RxLine or RxByte directly and poll a text buffer in a
 * loop. Static FromXml and AddrFromXml pick a concrete port type from the element's Type
 * attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using Utilities;
using Utilities.ExtensionsString;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Ports compare, equate and hash by their ToString text, so two instances whose ToString
    /// agrees are treated as the same port; a derived class's ToString therefore defines identity
    /// in sorted or hashed collections.
    /// </summary>
    [Serializable]
    public abstract class SerialPortBase : IComparable, IComparable<SerialPortBase>, IEquatable<SerialPortBase>
    {
        /// <summary>
        /// When the text being waited for contains this prompt, the AutoNewLine send methods append
        /// EndOfLine twice instead of once.
        /// </summary>
        public const string DefaultPrompt = "/>";
        /// <summary>
        /// Milliseconds used by every overload that takes no timeout; it is static and mutable, so
        /// changing it affects all ports at once.
        /// </summary>
        public static int DefaultTimeToWaitForResponse = 2500;

        /*
        * An event triggerer on admissibility and clean up...
        */

        private static Thread triggerThread;
        /// <summary>
        /// Auto-reset event that wakes the deadline thread when a send-and-wait begins; several Set
        /// calls before the thread waits collapse into one wake-up, which is enough because the
        /// thread keeps polling until the whole deadline list is empty.
        /// </summary>
        private static AutoResetEvent triggerOnTime = new AutoResetEvent(false);

        /// <summary>
        /// Pairs a line predicate with the callback to run when it returns true; equality and
        /// hashing use only FuncToCall, matching how RemoveTrigger finds entries by callback alone.
        /// </summary>
        protected class TriggerCallHolder
        {
            public CallOnLineDelegate CallOrNot;
            public EventTriggerDelegate FuncToCall;

            /// <summary>
            /// Casting to object makes the null checks use reference comparison instead of
            /// recursing into these operators; two nulls are equal, one null is unequal.
            /// </summary>
            public static bool operator !=(TriggerCallHolder a, TriggerCallHolder b)
            {
                object aObj = a;
                object bObj = b;

                if ((aObj == null) && (bObj == null))
                    return false;
                if ((aObj == null) || (bObj == null))
                    return true;

                return (!a.Equals(b));
            }

            public static bool operator ==(TriggerCallHolder a, TriggerCallHolder b)
            {
                object aObj = a;
                object bObj = b;

                if ((aObj == null) && (bObj == null))
                    return true;
                if ((aObj == null) || (bObj == null))
                    return false;

                return (a.Equals(b));
            }

            public TriggerCallHolder(CallOnLineDelegate callOrNot, EventTriggerDelegate funcToCall)
            {
                CallOrNot = callOrNot;
                FuncToCall = funcToCall;
            }

            /// <summary>
            /// Hashes the callback only, consistent with Equals ignoring CallOrNot.
            /// </summary>
            public override int GetHashCode()
            {
                return FuncToCall.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                var other = obj as TriggerCallHolder;
                return (FuncToCall == other.FuncToCall);
            }
        }

        /// <summary>
        /// Tracks one pending send-and-wait: it records whether it ended by a matching line or by
        /// its deadline, and the caller blocks on sawSomething until one of the two happens.
        /// </summary>
        private class TriggerOnTimeHolder
        {
            /// <summary>
            /// Absolute deadline in microseconds of StopWatchSingleton's timer; for example
            /// Timer_us 1,000,000 plus a 2500 ms wait gives 3,500,000, which the deadline thread
            /// compares against the running timer.
            /// </summary>
            public double TimeToTrigger;
            private bool sawString;
            private bool sawTime;

            /// <summary>
            /// Released once, by either the line path or the time path; WaitForATrigger then reads
            /// the flags to learn which one.
            /// </summary>
            private readonly AutoResetEvent sawSomething = new AutoResetEvent(false);

            private SerialPortBase myP;
            readonly string[] stringsToFind;
            private bool seenCmd = false;
            private String cmd;

            private String seenString = "";

            /// <summary>
            /// The command is trimmed before the multiline check, so a trailing EndOfLine added by
            /// the AutoNewLine callers passes: "ver\r" becomes "ver" and is accepted, while a line
            /// break inside the text throws SelvorioNotSupportedException.
            /// </summary>
            public TriggerOnTimeHolder(String cmd, String[] stringToFind, double timeToTrigger, SerialPortBase port)
            {
                this.cmd = cmd.Trim();
                if (this.cmd.Contains("\n", "\r"))
                    throw new SelvorioNotSupportedException("Multiline commands not supported");
                stringsToFind = stringToFind;
                myP = port;
                TimeToTrigger = timeToTrigger;
            }

            /// <summary>
            /// Runs on the deadline thread; if a matching line already arrived it does nothing, so
            /// a deadline that passes late cannot turn a success into a timeout.
            /// </summary>
            public void TriggeredOnTime()
            {
                if (!sawString)
                {
                    sawTime = true;
                    sawSomething.Set();
                }
            }

            /// <summary>
            /// Registered through AddTrigger with an empty string, whose predicate matches every
            /// line, so this method sees all received lines while it is registered.
            /// </summary>
            public void ReceiveLine(RxSerialLine line, SerialPortBase sp)
            {
                // Every line received after the trigger was added is kept, echo included, joined
                // with the port's EndOfLine. It is added before the waiter can be woken below.
                seenString += line.Line + sp.EndOfLine;

                // Lines are only collected until one contains the command echo, so looked-for text
                // in output from before the echo cannot count; an empty command skips straight to
                // matching. The echo line itself is not tested: with cmd "ver" and "OK" sought,
                // "ver" sets seenCmd and a later "OK" line sets sawString.
                if (!seenCmd && !String.IsNullOrEmpty(cmd))
                {
                    if (line.Line.Contains(cmd))
                    {
                        seenCmd = true;
                        //all the lines put will only count after we see a command...
                    }
                }
                else
                {
                    // Any one of the strings is enough; an empty array never matches, leaving only
                    // the deadline to end the wait.
                    if (stringsToFind.Any(x => line.Line.Contains(x)))
                    {
                        sawString = true;
                        sawSomething.Set();
                    }
                }
            }

            /// <summary>
            /// Has no timeout of its own and relies on the deadline thread calling TriggeredOnTime;
            /// afterwards it unregisters the line trigger and returns true for a match and false
            /// for a deadline, a match taking precedence if both flags are set.
            /// </summary>
            public bool WaitForATrigger()
            {
                sawSomething.WaitOne();
                Clean();
                if (sawString)
                {
                    return true;
                }
                if (sawTime)
                {
                    return false;
                }
                throw new Exception("Programming logic error!");
            }

            /// <summary>
            /// Returns every line collected since registration, echo included, only on success; a
            /// timeout yields null.
            /// </summary>
            public String GetTriggeredString()
            {
                return sawString ? seenString : null;
            }

            /// <summary>
            /// Delegate equality compares method and target, so the fresh ReceiveLine delegate made
            /// here equals the one registered by the send method and removes exactly this holder's
            /// entry.
            /// </summary>
            private void Clean()
            {
                myP.RemoveTrigger(ReceiveLine);
            }
        }

        /// <summary>
        /// Line predicate that is true when the line contains triggerOn; an empty triggerOn matches
        /// every line because IndexOf of an empty string returns 0.
        /// </summary>
        private class TriggerOnSeenString
        {
            private readonly string triggerOn;

            public TriggerOnSeenString(string triggerOn)
            {
                this.triggerOn = triggerOn;
            }

            public bool TriggerFunc(RxSerialLine line, SerialPortBase port)
            {
                return !(line.Line.IndexOf(triggerOn) == -1);
            }
        }

        /// <summary>
        /// Turns each chunk from SplitIntoGroups into an array for WriteBytes.
        /// </summary>
        private static readonly Func<IEnumerable<byte>, byte[]> ToArray = b => b.ToArray();

        /// <summary>
        /// Pending deadlines of all ports, guarded by syncLock through the accessors at the end of
        /// the class.
        /// </summary>
        private static List<TriggerOnTimeHolder> toTrig = new List<TriggerOnTimeHolder>();

        private static readonly object syncLock = new object();

        /// <summary>
        /// Received lines, oldest first, capped at numLinesOfHistory; readers lock on this list
        /// while copying.
        /// </summary>
        protected ArrayList history = new ArrayList();

        /// <summary>
        /// Synchronized wrapper so single Add calls from any thread are serialized; RemoveTrigger
        /// and OnRecievedLine additionally lock it for multi-step work.
        /// </summary>
        protected ArrayList triggersList = ArrayList.Synchronized(new ArrayList());
        private int numLinesOfHistory = 1000;

        #region Constructor

        /// <summary>
        /// The first port constructed starts the static deadline thread shared by all ports; as a
        /// background thread it does not keep the process alive.
        /// </summary>
        public SerialPortBase()
        {
            if (triggerThread == null)
            {
                triggerThread = new Thread(TriggerOnTimeThread) { IsBackground = true, Name = "Signal time thread" };
                triggerThread.Start();
            }
        }

        #endregion

        #region Public API Definitions

        /// <summary>
        /// Paces 500-byte chunks so the total send tracks a schedule 25% slower than the line rate
        /// at 8 bits per byte. For 10,000 bytes at 9600 baud, 8000 × 10000 / 9600 gives 8333 ms,
        /// times 1.25 is 10416 ms; the chunk starting at byte 5000 waits until 5208 ms have
        /// elapsed, and the first chunk goes at once.
        /// </summary>
        public void WriteBytesAtBaudRate(byte[] bytes, Action<FileTransferStatus> statusCallback,
                                         CancellationToken cancelToken)
        {
            // Cancellation is checked before each chunk and during each wait; when requested the
            // loop stops and the remaining bytes are not sent, without an exception.
            Func<bool> shouldCancel = () => (cancelToken.IsCancellationRequested);

            statusCallback(new FileTransferStatus(0, bytes.Length, "Querying baud rate..."));
            var baudRate = GetBaudRate();
            const int maxPacket = 500;
            int sentBytes = 0;
            //Wait for ~25% more than time it takes to send
            int timeToWait = (int)((8.0 * 1000) * ((double)bytes.Length / (double)baudRate));
            timeToWait = (int)(timeToWait * 1.25);

            // The schedule for every chunk is measured against this timer's Elapsed time.
            var timer = new StopWatch();
            foreach (var chunk in bytes.SplitIntoGroups(maxPacket).Select(ToArray))
            {
                if (shouldCancel()) break;

                //Block until we should send
                int timeToHaveElapsed = (int)(timeToWait * (sentBytes / (double)bytes.Length));
                while (!shouldCancel() && timer.Elapsed.TotalMilliseconds < timeToHaveElapsed)
                    Thread.Sleep(TimeSpan.FromMilliseconds(10));

                WriteBytes(chunk);
                statusCallback(new FileTransferStatus(sentBytes, bytes.Length, $"Sent {sentBytes} of {bytes.Length} bytes"));
                sentBytes += chunk.Length;
            }
        }

        /// <summary>
        /// Same schedule, but the caller picks the chunk length, and a further fixed sleep of
        /// interval milliseconds follows every chunk, the last one included.
        /// </summary>
        public void WriteBytesAtBaudRate(byte[] bytes, int length, int interval, Action<FileTransferStatus> statusCallback,
                                         CancellationToken cancelToken)
        {
            Func<bool> shouldCancel = () => (cancelToken.IsCancellationRequested);

            statusCallback(new FileTransferStatus(0, bytes.Length, "Querying baud rate..."));
            var baudRate = GetBaudRate();
            int sentBytes = 0;
            //Wait for ~25% more than time it takes to send
            int timeToWait = (int)((8.0 * 1000) * ((double)bytes.Length / (double)baudRate));
            timeToWait = (int)(timeToWait * 1.25);

            var timer = new StopWatch();
            foreach (var chunk in bytes.SplitIntoGroups(length).Select(ToArray))
            {
                if (shouldCancel()) break;

                //Block until we should send
                int timeToHaveElapsed = (int)(timeToWait * (sentBytes / (double)bytes.Length));
                while (!shouldCancel() && timer.Elapsed.TotalMilliseconds < timeToHaveElapsed)
                    Thread.Sleep(TimeSpan.FromMilliseconds(10));

                WriteBytes(chunk);
                statusCallback(new FileTransferStatus(sentBytes, bytes.Length, $"Sent {sentBytes} of {bytes.Length} bytes"));
                sentBytes += chunk.Length;
                Thread.Sleep(interval);
            }
        }

        /*
            * Returns an array of Serial Lines which are held in history...
            */

        public RxSerialLine[] GetHistory()
        {
            // Locked so the copy is not taken while AddHistory appends or trims on the receiving
            // thread.
            lock (history)
            {
                return (RxSerialLine[])history.ToArray(typeof(RxSerialLine));
            }
        }

        /// <summary>
        /// Returns the newest numLines lines: with 10 stored and 3 requested, entries 7 to 9;
        /// asking for as many as are stored, or more, returns all of them. A negative count reaches
        /// GetRange, which throws ArgumentOutOfRangeException.
        /// </summary>
        public RxSerialLine[] GetHistoryLines(int numLines)
        {
            lock (history)
            {
                if (!(numLines < history.Count))
                    return (RxSerialLine[])history.ToArray(typeof(RxSerialLine));
                else
                    return (RxSerialLine[])history.GetRange(history.Count - numLines, numLines).ToArray(typeof(RxSerialLine));
            }
        }

        /// <summary>
        /// Gives us an understanding of how many lines are in history
        /// </summary>
        public int HistoryLinesAvailable()
        {
            // Read without the lock, so the count can change as soon as it is returned.
            return history.Count;
        }

        public void clearHistory()
        {
            lock (history)
            {
                history.Clear();
            }
        }

        /*
    * Returns an array of the history that occurred in the time specified...
    * This assumes that the time is messing about based on the serial port time...
    */

        public RxSerialLine[] GetHistoryTime(int howManyMs)
        {
            // The cutoff comes from the local clock, so TimeRecieved values must be local times
            // for the comparison to hold.
            var startTime = DateTime.Now.AddMilliseconds(-howManyMs);
            var endChoice = 0;
            // Scans from the newest line back to the first one older than the cutoff and returns
            // everything after it. With lines received 3 s, 2 s and 1 s ago and howManyMs 2500,
            // the 3 s line is older, endChoice becomes 1 and two lines are returned; if none are
            // older, endChoice stays 0 and all lines are returned.
            for (var counter = history.Count - 1; counter >= 0; counter--)
            {
                if (((RxSerialLine)history[counter]).TimeRecieved < startTime)
                {
                    endChoice = counter + 1;
                    break;
                }
            }
            // Reached when the newest line is already older than the cutoff, or when history is
            // empty (Count and endChoice both 0).
            if (endChoice == history.Count)
            {
                return new RxSerialLine[0];
            }
            return (RxSerialLine[])history.GetRange(endChoice, history.Count - endChoice).ToArray(typeof(RxSerialLine));
        }

        public bool SendAndWaitForResponse(string commandToSend, string stringToLookFor)
        {
            return SendAndWaitForResponse(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }

        public bool SendAndWaitForResponseAutoNewLine(string commandToSend, string stringToLookFor, string prompt = DefaultPrompt)
        {
            return SendAndWaitForResponseAutoNewLine(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse,
                                                     prompt);
        }

        /// <summary>
        /// Rejects raw CR or LF, then appends EndOfLine, twice when the looked-for text contains
        /// the prompt. With EndOfLine "\r", sending "ver" while waiting for "/&gt;" transmits
        /// "ver\r\r"; TriggerOnTimeHolder trims this back to "ver" for echo matching.
        /// </summary>
        public bool SendAndWaitForResponseAutoNewLine(string commandToSend, string stringToLookFor,
                                                      int millisecondsToWait, string prompt = DefaultPrompt)
        {
            if ((commandToSend.IndexOf("\r") != -1) || (commandToSend.IndexOf("\n") != -1))
                throw new Exception("Not allowed to send '\\r' or '\\n' to this function!");
            if (stringToLookFor.IndexOf(prompt) != -1)
            {
                commandToSend += EndOfLine + EndOfLine;
            }
            else
            {
                commandToSend += EndOfLine;
            }
            return SendAndWaitForResponse(commandToSend, stringToLookFor, millisecondsToWait);
        }

        /*
    * Tells wether the string was found, and will stop waiting...
    */

        public bool SendAndWaitForResponse(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            // Wraps the single string so the array overload handles matching.
            return SendAndWaitForResponse(commandToSend, new[] { stringToLookFor }, millisecondsToWait);
        }

        /*
    * Tells wether the string was found, and will stop waiting...
    */

        public bool SendAndWaitForResponse(string commandToSend, string[] stringsToLookFor, int millisecondsToWait)
        {
            // The deadline is microseconds on StopWatchSingleton's timer; millisecondsToWait ×
            // 1000 is int arithmetic, so waits above 2,147,483 ms overflow the product.
            var trigger = new TriggerOnTimeHolder(commandToSend, stringsToLookFor,
                                                StopWatchSingleton.Watch.Timer_us + (millisecondsToWait * 1000), this);
            // Both the deadline entry and the line trigger are in place before the command goes
            // out, so an echo or reply that arrives quickly is not missed; the event is set
            // afterwards to make the deadline thread start polling.
            EnqueueTrigger(trigger);
            AddTrigger("", trigger.ReceiveLine);
            SendString(commandToSend);
            triggerOnTime.Set();
            // True when a looked-for string appears after the echo, false after the deadline; the
            // deadline thread polls every 300 ms, so a timeout can report up to about 300 ms late.
            return trigger.WaitForATrigger();
        }

        public string SendAndReturnResponse(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            return SendAndReturnResponse(commandToSend, new[] { stringToLookFor }, millisecondsToWait);
        }

        /// <summary>
        /// Same sequence as SendAndWaitForResponse, but returns the collected text: each line from
        /// registration on, echo included, followed by EndOfLine, or null on timeout.
        /// </summary>
        public string SendAndReturnResponse(string commandToSend, string[] stringsToLookFor, int millisecondsToWait)
        {
            var trigger = new TriggerOnTimeHolder(commandToSend, stringsToLookFor,
                                                StopWatchSingleton.Watch.Timer_us + (millisecondsToWait * 1000), this);
            EnqueueTrigger(trigger);
            AddTrigger("", trigger.ReceiveLine);
            SendString(commandToSend);
            triggerOnTime.Set();
            // The boolean result is not needed because GetTriggeredString already returns null for
            // a timeout.
            trigger.WaitForATrigger();
            return trigger.GetTriggeredString();
        }

        /// <summary>
        /// Expets responses to be at the end of one line, and for them to end with a newline
        /// </summary>
        public string SendAndReturnResponseLineBased(string commandToSend, IEnumerable<Prompt> promptsToLookFor, int millisecondsToWait)
        {
            // Set once an end prompt is seen; the loop then keeps reading until 200 ms pass with
            // no new line, so output after the prompt is also captured.
            bool scrollEnded = false;

            string returnMe = "";
            var sb = new StringBuilder();
            var lineReceived = new AutoResetEvent(false);
            Prompt thePromptResponded=null;

            // Runs on the receiving thread; appending under the lock on sb keeps the polling loop
            // from reading a half-built buffer.
            SerialLineDelegate triggerNoResponseStart = line =>
            {
                lock (sb)
                {
                    sb.AppendLine(line.Line);
                }
                lineReceived.Set();
            };

            // Subscribed before sending so the echo is captured; the finally block unsubscribes
            // even if sending throws.
            RxLine += triggerNoResponseStart;


            try
            {
                // The command is sent exactly as given, with no EndOfLine added; SendStringSafe
                // retries once if the port reports a disconnect.
                SendStringSafe(commandToSend);

                var timeStarted = StopWatchSingleton.Watch.Elapsed;
                // Overall limit that applies even while waiting for the output after an end prompt
                // to go quiet.
                TimeSpan timeToElapse = timeStarted.Add(TimeSpan.FromMilliseconds(millisecondsToWait));
                while (true)
                {
                    var function_time_left = timeToElapse - StopWatchSingleton.Watch.Elapsed;
                    if (function_time_left <= TimeSpan.Zero)
                        break;

                    if (scrollEnded)
                    {
                        // After the end prompt, each pass blocks up to 200 ms for another line and
                        // a quiet period ends the loop; before that, each pass re-checks the
                        // buffer without blocking.
                        if (!lineReceived.WaitOne(200))
                            break;
                    }
                    lock (sb)
                    {
                        returnMe = sb.ToString();
                        // Prompt search starts at the first occurrence of the command text, so a
                        // prompt printed before the echo is ignored: in "/>ver\r\nOK\r\n/>" the
                        // leading "/>" is skipped and the final one matches. Without the command
                        // text the whole buffer is searched.
                        var commandSentIndex = returnMe.IndexOf(commandToSend) > -1
                                                   ? returnMe.IndexOf(commandToSend)
                                                   : 0;
                        // CheckForPrompt returns the first prompt in the order given whose text
                        // appears, so the order of promptsToLookFor decides which prompt wins when
                        // several appear.
                        thePromptResponded = CheckForPrompt(promptsToLookFor,
                                                                    returnMe.Substring(commandSentIndex));
                        // endPrompt marks the response as complete; dontWaitForScrollEnd returns
                        // the buffer immediately instead of waiting for the output to go quiet.
                        if (thePromptResponded!=null && thePromptResponded.endPrompt)
                        {
                            if (thePromptResponded.dontWaitForScrollEnd)
                                return returnMe;
                            scrollEnded = true;
                        }
                        if (thePromptResponded == null && function_time_left <= TimeSpan.Zero)
                             {
                                 return null;
                             }
                    }
                    if (thePromptResponded == null) {}
                    else {
                        // A prompt with a response is answered: the buffer is cleared so the same
                        // prompt is not matched again, the response is sent, and the loop pauses
                        // 100 ms. After clearing, the command text is gone, so later searches
                        // cover the whole new buffer.
                        if (thePromptResponded.responseToSend != null)
                        {
                            sb.Clear();
                            //Send the reponse and we will look for the prompt again...
                            SendStringSafe(thePromptResponded.responseToSend);
                            Thread.Sleep(TimeSpan.FromMilliseconds(100));
                        }
                    }
                }

                // On reaching the deadline, text is returned only if an end prompt was seen;
                // otherwise null.
                if (scrollEnded)
                    return returnMe;
                return null;
            }
            finally
            {
                RxLine -= triggerNoResponseStart;
            }
        }

        /// <summary>
        /// Same algorithm as SendAndReturnResponseLineBased, but the buffer is filled from RxByte,
        /// so a prompt with no trailing newline can be detected; each byte is cast straight to a
        /// char (values 0–255 to U+0000–U+00FF) with no multi-byte decoding, and the quiet period
        /// is 200 ms without any byte.
        /// </summary>
        public string SendAndReturnResponseByteBased(string commandToSend, IEnumerable<Prompt> promptsToLookFor, int millisecondsToWait)
        {
            Prompt thePromptResponded = null;
            bool scrollEnded = false;

            string returnMe = "";
            var sb = new StringBuilder();
            var byteReceived = new AutoResetEvent(false);

            SerialByteDelegate triggerNoResponseStart = b =>
            {
                lock (sb)
                {
                    sb.Append((char)b);
                }
                byteReceived.Set();
            };

            // Subscribed before sending and removed in the finally block, as in the line-based
            // version.
            RxByte += triggerNoResponseStart;


            try
            {
                SendStringSafe(commandToSend);

                var timeStarted = StopWatchSingleton.Watch.Elapsed;
                TimeSpan timeToElapse = timeStarted.Add(TimeSpan.FromMilliseconds(millisecondsToWait));
                while (true)
                {
                    var function_time_left = timeToElapse - StopWatchSingleton.Watch.Elapsed;
                    if (function_time_left <= TimeSpan.Zero)
                        break;

                    if (scrollEnded)
                    {
                        if (!byteReceived.WaitOne(200))
                            break;
                    }
                    lock (sb)
                    {
                        returnMe = sb.ToString();
                        var commandSentIndex = returnMe.IndexOf(commandToSend) > -1
                                                   ? returnMe.IndexOf(commandToSend)
                                                   : 0;
                        thePromptResponded = CheckForPrompt(promptsToLookFor,
                                                                    returnMe.Substring(commandSentIndex));
                        if (thePromptResponded != null && thePromptResponded.endPrompt)
                        {
                            if (thePromptResponded.dontWaitForScrollEnd)
                                return returnMe;
                            scrollEnded = true;
                        }
                        if (thePromptResponded == null && function_time_left <= TimeSpan.Zero)
                             {
                                 return null;
                             }
                    }

                    if (thePromptResponded == null) { }
                    else
                    {
                        if (thePromptResponded.responseToSend != null)
                        {
                            sb.Clear();
                            //Send the reponse and we will look for the prompt again...
                            SendStringSafe(thePromptResponded.responseToSend);
                            Thread.Sleep(TimeSpan.FromMilliseconds(100));
                        }
                    }
                }

                if (scrollEnded)
                    return returnMe;
                return null;
            }
            finally
            {
                RxByte -= triggerNoResponseStart;
            }
        }

        /// <summary>
        /// Applies the same EndOfLine rule as the waiting AutoNewLine overload, then returns the
        /// collected text, or null on timeout.
        /// </summary>
        public string SendAndReturnResponseAutoNewLine(string commandToSend, string stringToLookFor,
                                                       int millisecondsToWait, string prompt = DefaultPrompt)
        {
            if ((commandToSend.IndexOf("\r") != -1) || (commandToSend.IndexOf("\n") != -1))
                throw new Exception("Not allowed to send '\\r' or '\\n' to this function!");
            if (stringToLookFor.IndexOf(prompt) != -1)
            {
                commandToSend += EndOfLine + EndOfLine;
            }
            else
            {
                commandToSend += EndOfLine;
            }
            return SendAndReturnResponse(commandToSend, stringToLookFor, millisecondsToWait);
        }

        public string SendAndReturnResponse(string commandToSend, string stringToLookFor)
        {
            return SendAndReturnResponse(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }

        public string SendAndReturnResponseAutoNewLine(string commandToSend, string stringToLookFor, string prompt = DefaultPrompt)
        {
            return SendAndReturnResponseAutoNewLine(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse,
                                                    prompt);
        }


        /// <summary>
        /// Locking the port serializes SendLine calls from different threads on the same instance;
        /// no line ending is added here.
        /// </summary>
        public void SendString(string s)
        {
            lock (this)
            {
                SendLine(s);
            }
            
        }

        /// <summary>
        /// If SendString fails because of a serial port disconnected we are going to retry
        /// </summary>
        /// <param name="s"></param>
        public void SendStringSafe(string s)
        {
            // Retries exactly once on SerialPortDisconnectedException; a second failure
            // propagates, and other exceptions propagate at once.
            try
            {
                SendString(s);
            }
            catch (SerialPortDisconnectedException)
            {
                //Retry
                SendString(s);                
            }
        }

        /// <summary>
        /// Monitor locks are re-entrant, so taking the lock here and again inside SendString on the
        /// same thread does not block.
        /// </summary>
        public void SendStringAutoNewLine(string s)
        {
            if ((s.IndexOf("\r") != -1) || (s.IndexOf("\n") != -1))
                throw new Exception("Not allowed to send '\r' or '\n' to this function!");
            lock (this)
            {
                SendString(s + EndOfLine);
            }
        }

        /*
    * Sends a command then waits for a time...
    */

        public string SendAndWaitForTime(string stringToSend, TimeSpan time)
        {
            var sb = new StringBuilder();
            // Collects every line received after subscription, one per line of the result.
            SerialLineDelegate starter = line => sb.AppendLine(line.Line);
            RxLine += starter;
            SendString(stringToSend);
            try
            {
                // Always waits the full time, however early the device stops replying.
                Thread.Sleep(time);
                return sb.ToString();
            }
            finally
            {
                RxLine -= starter;
            }
        }

        /*
    * SEnds a command then waits a time since the last message came in...
    * Probably not to accurate.
    */

        public string SendAndWaitForSilenceTime(string stringToSend, TimeSpan timeForSilence)
        {
            var sb = new StringBuilder();
            var lineReceived = new AutoResetEvent(false);
            SerialLineDelegate starter = line =>
            {
                sb.AppendLine(line.Line);
                lineReceived.Set();
            };
            RxLine += starter;
            SendString(stringToSend);
            try
            {
                // Each received line restarts the wait, and the method returns once no line
                // arrives within timeForSilence. With 500 ms and lines at 100 and 400 ms, it
                // returns at about 900 ms; with no reply it returns an empty string after 500 ms,
                // and output that never pauses keeps it waiting.
                while (lineReceived.WaitOne(timeForSilence))
                {
                    //Excellent
                }
                return sb.ToString();
            }
            finally
            {
                RxLine -= starter;
            }
        }

        /// <summary>
        /// Returns the first prompt in enumeration order whose cliPrompt occurs in result (ordinal
        /// Contains), or null when none does or the sequence is empty.
        /// </summary>
        public Prompt CheckForPrompt(IEnumerable<Prompt> prompts, string result)
        {
            foreach (var p in prompts)
            {
                if (result.Contains(p.cliPrompt)) 
                    return p;
            }
            return null;
        }

        /*
        * Starts a new function when the CallOrNot function is true...
        */
        public void AddTrigger(CallOnLineDelegate whetherToTriggerOrNot, EventTriggerDelegate functionToCall)
        {
            // Checked against every received line in OnRecievedLine; adding the same callback
            // twice keeps both entries, and each one is called.
            triggersList.Add(new TriggerCallHolder(whetherToTriggerOrNot, functionToCall));
        }

        /// <summary>
        /// An empty string produces a predicate that matches every line.
        /// </summary>
        public void AddTrigger(string stringToTriggerOn, EventTriggerDelegate functiontoCall)
        {
            AddTrigger(new TriggerOnSeenString(stringToTriggerOn).TriggerFunc, functiontoCall);
        }

        /// <summary>
        /// Removes every entry with an equal callback; the index steps back after RemoveAt so the
        /// element that slides into its place is not skipped.
        /// </summary>
        public void RemoveTrigger(EventTriggerDelegate functionToCall)
        {
            lock (triggersList)
            {
                for (int counter = 0; counter < triggersList.Count; counter++)
                {
                    var triggerCall = (TriggerCallHolder)triggersList[counter];
                    if (triggerCall.FuncToCall == functionToCall)
                    {
                        triggersList.RemoveAt(counter);
                        counter--;
                    }
                }
            }
        }

        /// <summary>
        /// A null or non-port argument becomes null in the cast, and the typed overload returns -1
        /// for it.
        /// </summary>
        public int CompareTo(object obj)
        {
            var lp2 = obj as SerialPortBase;
            return CompareTo(lp2);
        }

        /// <summary>
        /// Orders ports by their ToString text; a null other compares as -1.
        /// </summary>
        public int CompareTo(SerialPortBase other)
        {
            if (other != null)
            {
                return ToString().CompareTo(other.ToString());
            }
            return -1;
        }

        public bool Equals(SerialPortBase other)
        {
            if (other != null)
            {
                return ToString().Equals(other.ToString());
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            var lp2 = obj as SerialPortBase;
            return Equals(lp2);
        }

        /// <summary>
        /// Hashes the same ToString text that Equals compares, keeping the two consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        #endregion

        #region Internal helpers

        /// <summary>
        /// Derived classes call this for each received byte; handlers run synchronously on the
        /// calling thread.
        /// </summary>
        protected void OnRecievedByte(byte gotByte)
        {
            if (RxByte != null)
                RxByte(gotByte);
        }

        /// <summary>
        /// History is updated before RxLine subscribers and triggers run, so any of them reading
        /// history already sees this line.
        /// </summary>
        protected void OnRecievedLine(RxSerialLine rxLine)
        {
            AddHistory(rxLine);
            if (RxLine != null)
                RxLine(rxLine);

            /*
            * Triggers... VERYYYY important... 
            */

            object[] triggers;
            // The snapshot lets callbacks add or remove triggers, as TriggerOnTimeHolder.Clean
            // does, without disturbing this loop; a trigger removed during the pass can still be
            // called for the current line.
            lock (triggersList)
            {
                triggers = triggersList.ToArray();
            }
            for (int counter = 0; counter < triggers.Length; counter++)
            {
                var triggerCall = (TriggerCallHolder)triggers[counter];
                // Predicate and callback are invoked by reflection with (line, port); an exception
                // inside one arrives wrapped in TargetInvocationException, reaches the derived
                // caller and skips the remaining triggers.
                if ((bool)(triggerCall.CallOrNot.Method.Invoke(triggerCall.CallOrNot.Target, new object[] { rxLine, this })))
                {
                    triggerCall.FuncToCall.Method.Invoke(triggerCall.FuncToCall.Target, new object[] { rxLine, this });
                }
            }
        }

        /// <summary>
        /// Raised by derived classes for each transmitted line.
        /// </summary>
        protected void OnTxLine(RxSerialLine txLine)
        {
            if (TxLine != null)
                TxLine(txLine);
        }

        /// <summary>
        /// Both connection events are raised by derived classes, with this port as sender and empty
        /// event arguments.
        /// </summary>
        protected void OnConnected()
        {
            if (Connected != null)
                Connected(this, EventArgs.Empty);
        }

        protected void OnDisconnected()
        {
            if (Disconnected != null)
                Disconnected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Offers each byte to FilterByte and keeps it only if ShouldPropagate is still true after
        /// the handlers run; the original order is kept and an empty input gives an empty list.
        /// </summary>
        protected IEnumerable<byte> PreProcessBytes(byte[] bytes)
        {
            var processedBytes = new List<byte>();

            foreach (var b in bytes)
            {
                var eventArgs = new SerialPortByteFilterEventArgs(b);
                OnFilterByte(eventArgs);

                if (eventArgs.ShouldPropagate)
                    processedBytes.Add(b);
            }

            return processedBytes;
        }

        /// <summary>
        /// Virtual so a derived port can filter bytes itself instead of, or before, raising
        /// FilterByte.
        /// </summary>
        protected virtual void OnFilterByte(SerialPortByteFilterEventArgs e)
        {
            if (FilterByte != null)
                FilterByte(this, e);
        }

        #endregion

        #region Data

        #region Properties

        public abstract bool IsOpen { get; }
        public abstract bool IsAvailable { get; }

        /// <summary>
        /// The end-of-line sequence that will be used by <see cref="SendStringAutoNewLine"/>.
        /// </summary>
        public string EndOfLine { get; set; } = "\r";

        /// <summary>
        /// Lowering the limit trims the oldest lines at once; AddHistory enforces it for each later
        /// line.
        /// </summary>
        public int MaximumLinesOfHistory
        {
            get { return numLinesOfHistory; }
            set
            {
                numLinesOfHistory = value;
                while (history.Count > numLinesOfHistory)
                {
                    history.RemoveAt(0);
                }
            }
        }

        #endregion

        #region General Serial Delegates

        /// <summary>
        /// Called whenever a byte is recieved
        /// </summary>
        public event SerialByteDelegate RxByte;

        /// <summary>
        /// Called whenever a line is recieved...
        /// </summary>
        public event SerialLineDelegate RxLine;

        /// <summary>
        /// Called whenever  line is TRANSMITTED..
        /// </summary>
        public event SerialLineDelegate TxLine;

        /// <summary>
        /// Raised once per byte by PreProcessBytes, before the byte is kept or dropped.
        /// </summary>
        public event EventHandler<SerialPortByteFilterEventArgs> FilterByte;

        /// <summary>
        /// Recieved when connection is opened. Since base class does not have this facility
        /// descrutions lie in derived classes
        /// </summary>
        public event EventHandler Connected;

        /// <summary>
        /// Recieved when connection is closed. Since base class does not have this facility
        /// descrutions lie in derived classes
        /// </summary>
        public event EventHandler Disconnected;
        #endregion

        public abstract void ToXml(XmlTextWriter txt);

        /// <summary>
        /// The reader must sit on a SerialPort element; its Type attribute chooses the loader, and
        /// an unknown or missing Type matches no case and throws ApplicationException.
        /// </summary>
        public static SerialPortAddr AddrFromXml(XmlTextReader txt)
        {
            if (txt.Name != "SerialPort")
            {
                throw new System.InvalidOperationException("Can only parse SerialPort");
            }
            var prevValue = txt.GetAttribute("Type");
            switch (prevValue)
            {
                case "ComtrolControl.ComtrolSerialPort":
                    return ComtrolSerialPort.CreateAddrFromXml(txt);
                case "SerialPort.BuiltInSerialPort":
                    return BuiltInSerialPort.CreateAddrFromXml(txt);
                case "Selvorio.Comm.SerialPort.UsbEndpoint":
                    return UsbEndpoint.CreateAddrFromXml(txt);
                case TelnetSerialPortTypeXmlId:
                    return (SerialPortAddr)FromXmlInTelnet("CreateAddrFromXml", txt);
            }
            throw new ApplicationException(String.Format("Unable to identify serial port type {0}", prevValue));
        }

        /// <summary>
        /// Uses the same Type mapping as AddrFromXml, but builds the port itself rather than its
        /// address.
        /// </summary>
        public static SerialPortBase FromXml(XmlTextReader txt)
        {
            if (txt.Name != "SerialPort")
            {
                throw new System.InvalidOperationException("Can only parse SerialPort");
            }
            var prevValue = txt.GetAttribute("Type");
            switch (prevValue)
            {
                case "ComtrolControl.ComtrolSerialPort":
                    return ComtrolSerialPort.CreateFromXml(txt);
                case "SerialPort.BuiltInSerialPort":
                    return BuiltInSerialPort.CreateFromXml(txt);
                case "Selvorio.Comm.SerialPort.UsbEndpoint":
                    return UsbEndpoint.CreateFromXml(txt);
                case TelnetSerialPortTypeXmlId:
                    return (SerialPortBase)FromXmlInTelnet("CreateFromXml", txt);
            }
            throw new ApplicationException(String.Format("Unable to identify serial port type {0}", prevValue));
        }

        /// <summary>
        /// Telnet ports live in Selvorio.Comm.Telnet, which builds on this assembly, so their
        /// static loaders are reached by name.
        /// </summary>
        private const string TelnetSerialPortTypeXmlId = "Selvorio.Comm.Telnet.TelnetSerialPort";

        /// <summary>
        /// Loads the Telnet port type by assembly-qualified name, throwing if it cannot be found,
        /// then calls the named public static loader with the reader; an exception thrown by the
        /// loader arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object FromXmlInTelnet(string loader, XmlTextReader txt)
        {
            return Type.GetType(TelnetSerialPortTypeXmlId + ", Selvorio.Comm.Telnet", true).GetMethod(loader).Invoke(null, new object[] { txt });
        }

        public abstract SerialPortAddr ToAddr();

        #endregion

        #region Abstract functions

        /// <summary>
        /// Transport operations each concrete port supplies; SendLine receives text exactly as the
        /// base passes it, with any line ending already appended by the caller.
        /// </summary>
        public abstract void Open();
        public abstract void Close();
        public abstract void PrintToCli(string line);
        public abstract void WriteByte(byte someByte);
        public abstract void WriteBytes(byte[] someBytes);
        public abstract int GetBaudRate();
        protected abstract void SendLine(string line);

        #endregion

        #region Trigger on time
        
        /// <summary>
        /// Waits until a send-and-wait wakes it, then every 300 ms releases and removes the holders
        /// whose deadline has passed, returning to the wait once the list is empty. An
        /// InvalidOperationException is written to the console and ends the thread.
        /// </summary>
        private static void TriggerOnTimeThread()
        {
            try
            {
                while (true)
                {
                    triggerOnTime.WaitOne();
                    int toTriggerLength = GetTriggerCount();
                    while (toTriggerLength != 0)
                    {
                        for (int counter = 0; counter < toTriggerLength; counter++)
                        {

                            // Holders from all ports share one list; after a removal, later
                            // holders shift down, so counter and length step back. With three
                            // holders and the first expired, counter becomes -1 and the next pass
                            // examines the former second holder at index 0.
                            TriggerOnTimeHolder holder = GetTrigger(counter);
                            // The deadline fires only once the timer is strictly past it.
                            if (StopWatchSingleton.Watch.Timer_us > holder.TimeToTrigger)
                            {
                                holder.TriggeredOnTime();
                                RemoveTrigger(holder);
                                counter--;
                                toTriggerLength--;
                            }
                        }
                        // Sets the 300 ms granularity of timeouts.
                        Thread.Sleep(300);
                        toTriggerLength = GetTriggerCount();
                    }

                }

            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine("Exception in time thread " + e.Message + " stack trace " + e.StackTrace + " source " + e.Source + " inner exception " + e.InnerException);
            }
        }

        /*
     * These I believe have to be synchronized - remove, add...
     * I am pretty sure add and remove both working on our data structure or the iteration could cause problems...
     */

        private static int GetTriggerCount()
        {
            // Each accessor holds syncLock for a single operation, so the count and each indexed
            // read are taken under separate locks.
            lock (syncLock)
            {
                return toTrig.Count;
            }
        }

        private static TriggerOnTimeHolder GetTrigger(int idx)
        {
            lock (syncLock)
            {
                return toTrig[idx];
            }
        }

        /// <summary>
        /// Called before the command is sent, so the holder is already listed when the deadline
        /// thread is woken.
        /// </summary>
        private static void EnqueueTrigger(TriggerOnTimeHolder trigger)
        {
            lock (syncLock)
            {
                toTrig.Add(trigger);
            }
        }

        private static void RemoveTrigger(TriggerOnTimeHolder trigger)
        {
            lock (syncLock)
            {
                // TriggerOnTimeHolder does not override Equals, so List.Remove matches by
                // reference and removes only this holder.
                toTrig.Remove(trigger);
            }
        }

        #endregion

        /// <summary>
        /// Called from OnRecievedLine; with the default cap of 1000, adding the 1001st line removes
        /// the oldest one.
        /// </summary>
        protected void AddHistory(RxSerialLine rx)
        {
            lock (history)
            {
                history.Add(rx);
                while (history.Count > numLinesOfHistory)
                {
                    history.RemoveAt(0);
                }
            }
        }
    }
}
