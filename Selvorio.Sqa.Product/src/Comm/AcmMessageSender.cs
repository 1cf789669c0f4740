using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

using MetaStructureMessageSender;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Sends ACM requests to a module over its UART (a 001 SerialPortBase) and waits for the
    /// confirmation and the response. Replies are matched to the request by message id, and a
    /// response also by its branch and leaf bytes. Indications are handed to IndicationReceived on
    /// a thread of their own, so a handler may send requests itself.
    /// </summary>
    /// <remarks>
    /// Frame layout (big-endian): version (1), message id (1), opcode (1), length (2), branch (1),
    /// leaf (1), leaf fields, checksum (1). How many bytes the frame has beyond Length is taken
    /// from 006 itself (LengthOverhead), so framing follows 006's Length rule.
    /// </remarks>
    public class AcmMessageSender : IRawMessageComm, IDisposable
    {
        #region constants
        private const int HeaderLength = 5;
        private const int MaxFrameLength = 4096;
        #endregion

        /// <summary>
        /// A whole frame is Length + LengthOverhead bytes; measured on an empty 006 request.
        /// </summary>
        public static readonly int LengthOverhead = GetLengthOverhead();

        private static int GetLengthOverhead()
        {
            var probe = new SelvorioControllerMessageRequest();
            return probe.Pack().Length - probe.Length;
        }

        #region fields
        private readonly SerialPortBase port;
        private readonly List<byte> rxBuffer = new List<byte>();
        private readonly List<PendingRequest> pending = new List<PendingRequest>();
        private readonly Queue<SelvorioControllerMessageIndication> indications = new Queue<SelvorioControllerMessageIndication>();
        private readonly object sendLock = new object();
        private readonly StopWatch clock = new StopWatch();
        private Thread indicationThread;
        private volatile bool disposed;
        private byte lastMessageId;
        #endregion

        #region properties
        /// <summary>
        /// Whether requests ask the module for a confirmation (the CFM bit of the version byte).
        /// </summary>
        public bool NeedConfirmation { get; set; }

        public bool IsConnected { get { return port.IsOpen; } }
        #endregion

        #region events
        /// <summary>
        /// Every indication the module sends, in arrival order.
        /// </summary>
        public event Action<SelvorioControllerMessageIndication> IndicationReceived;

        public event EventHandler<RawBytesEventArgs> RawBytesReceived;
        public event EventHandler<RawBytesEventArgs> RawBytesTransmitted;
        #endregion

        #region constructor
        public AcmMessageSender(SerialPortBase port)
        {
            if (port == null)
            {
                throw new ArgumentNullException("port");
            }
            this.port = port;
            NeedConfirmation = true;
            port.RxByte += OnRxByte;
            indicationThread = new Thread(DispatchIndications) { IsBackground = true, Name = "ACM indications " + port };
            indicationThread.Start();
        }
        #endregion

        #region send
        /// <summary>
        /// Sends the request (a fresh message id is written into it) and returns its confirmation
        /// and response. Throws AcmMessageNoResponseException when either does not come within
        /// timeout milliseconds.
        /// </summary>
        public AcmResponsePack SendMessage(SelvorioControllerMessageRequest request, uint timeout)
        {
            request.MessageId = NextMessageId();
            byte[] bytes = request.Pack();
            PendingRequest p = Exchange(bytes, (int)Math.Min(timeout, int.MaxValue));

            return new AcmResponsePack
            {
                IsNeedConfirm = p.NeedConfirm,
                Confirmation = p.Confirmation,
                Response = p.Response
            };
        }

        public IRawMessageResponse SendRaw(byte[] request, int timeoutMs)
        {
            PendingRequest p = Exchange(request, timeoutMs);
            return new AcmRawMessageResponse(p);
        }

        public IRawMessageResponse SendRaw(byte[] request)
        {
            return SendRaw(request, SerialPortBase.DefaultTimeToWaitForResponse);
        }

        public void Connect()
        {
            if (!port.IsOpen)
            {
                port.Open();
            }
        }

        public void Disconnect()
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }

        private byte NextMessageId()
        {
            lock (pending)
            {
                // Ids run 1..255 and wrap, skipping any still waiting for a reply.
                do
                {
                    lastMessageId = (byte)(lastMessageId == 255 ? 1 : lastMessageId + 1);
                }
                while (pending.Any(r => r.MessageId == lastMessageId));
                return lastMessageId;
            }
        }

        /// <summary>
        /// Writes one request frame and waits for its replies. The id, CFM bit, branch and leaf are
        /// read from the frame itself.
        /// </summary>
        private PendingRequest Exchange(byte[] bytes, int timeoutMs)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("AcmMessageSender");
            }
            if (bytes.Length < HeaderLength + 2)
            {
                throw new ArgumentException("Not an ACM request frame");
            }
            var p = new PendingRequest
            {
                MessageId = bytes[1],
                NeedConfirm = (bytes[0] & 0x01) != 0,
                Branch = bytes[HeaderLength],
                Leaf = bytes[HeaderLength + 1]
            };
            lock (pending)
            {
                pending.Add(p);
            }
            try
            {
                lock (sendLock)
                {
                    port.WriteBytes(bytes);
                }
                OnRaw(RawBytesTransmitted, bytes);
                if (!p.Done.WaitOne(Math.Max(timeoutMs, 0)))
                {
                    if (p.NeedConfirm && p.Confirmation == null)
                    {
                        throw new AcmMessageNoResponseException(string.Format("No confirmation for ACM request {0}/{1} (id {2}) within {3} ms", (AcmBranch)p.Branch, p.Leaf, p.MessageId, timeoutMs));
                    }
                    throw new AcmMessageNoResponseException(string.Format("No response for ACM request {0}/{1} (id {2}) within {3} ms", (AcmBranch)p.Branch, p.Leaf, p.MessageId, timeoutMs));
                }
                return p;
            }
            finally
            {
                lock (pending)
                {
                    pending.Remove(p);
                }
            }
        }
        #endregion

        #region receive
        /// <summary>
        /// Collects bytes into frames. A byte that cannot start a frame (version bits not 1, or an
        /// unknown opcode) is dropped, so the stream resynchronises after noise.
        /// </summary>
        private void OnRxByte(byte b)
        {
            List<byte[]> frames = null;
            lock (rxBuffer)
            {
                rxBuffer.Add(b);
                while (rxBuffer.Count >= HeaderLength)
                {
                    int total = ((rxBuffer[3] << 8) | rxBuffer[4]) + LengthOverhead;
                    if ((rxBuffer[0] & 0xE0) != 0x20 || !IsKnownOpCode(rxBuffer[2]) || total < HeaderLength + 3 || total > MaxFrameLength)
                    {
                        rxBuffer.RemoveAt(0);
                        continue;
                    }
                    if (rxBuffer.Count < total)
                    {
                        break;
                    }
                    if (frames == null)
                    {
                        frames = new List<byte[]>();
                    }
                    frames.Add(rxBuffer.Take(total).ToArray());
                    rxBuffer.RemoveRange(0, total);
                }
            }
            if (frames != null)
            {
                frames.ForEach(OnFrame);
            }
        }

        private static bool IsKnownOpCode(byte b)
        {
            return b == (byte)OpCode.Confirmation || b == (byte)OpCode.Indication || b == (byte)OpCode.Request || b == (byte)OpCode.Response;
        }

        private void OnFrame(byte[] frame)
        {
            OnRaw(RawBytesReceived, frame);
            SelvorioControllerMessage message;
            try
            {
                message = SelvorioControllerMessage.StaticUnpack(new EndianBinaryReader(new MemoryStream(frame), Endianness.Big));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ACM: dropped a frame that does not parse: " + BitConverter.ToString(frame) + ": " + ex.Message);
                return;
            }

            if (message is SelvorioControllerMessageIndication)
            {
                lock (indications)
                {
                    indications.Enqueue((SelvorioControllerMessageIndication)message);
                    Monitor.Pulse(indications);
                }
                return;
            }

            PendingRequest p;
            lock (pending)
            {
                if (message is SelvorioControllerMessageConfirmation)
                {
                    p = pending.FirstOrDefault(r => r.MessageId == frame[1] && r.NeedConfirm && r.Confirmation == null);
                    if (p != null)
                    {
                        p.Confirmation = (SelvorioControllerMessageConfirmation)message;
                        // An invalid or unsupported request gets no response, so stop waiting.
                        var branch = p.Confirmation.Value as BranchConfirmationConfirmationMessage;
                        if (branch == null || branch.Leaf.Leaf != ConfirmationLeaf.ValidMessage)
                        {
                            p.Done.Set();
                        }
                    }
                }
                else if (message is SelvorioControllerMessageResponse)
                {
                    p = pending.FirstOrDefault(r => r.MessageId == frame[1] && r.Branch == frame[HeaderLength] && r.Leaf == frame[HeaderLength + 1]);
                    if (p != null)
                    {
                        p.Response = (SelvorioControllerMessageResponse)message;
                        p.ResponseBytes = frame;
                        p.Done.Set();
                    }
                }
                else
                {
                    p = null;
                }
            }
            if (p == null)
            {
                Trace.WriteLine("ACM: dropped an unexpected frame: " + BitConverter.ToString(frame));
            }
        }

        private void DispatchIndications()
        {
            while (!disposed)
            {
                SelvorioControllerMessageIndication indication;
                lock (indications)
                {
                    while (indications.Count == 0 && !disposed)
                    {
                        Monitor.Wait(indications, 200);
                    }
                    if (disposed)
                    {
                        return;
                    }
                    indication = indications.Dequeue();
                }
                try
                {
                    var handler = IndicationReceived;
                    if (handler != null)
                    {
                        handler(indication);
                    }
                }
                catch (Exception ex)
                {
                    // A faulty handler must not stop the delivery of later indications.
                    Trace.WriteLine("ACM: indication handler failed: " + ex);
                }
            }
        }

        private void OnRaw(EventHandler<RawBytesEventArgs> handler, byte[] bytes)
        {
            if (handler != null)
            {
                handler(this, new RawBytesEventArgs(TimeSpan.FromMilliseconds(clock.Ticks_ms), bytes));
            }
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Stops listening on the port and ends the indication thread. The port itself stays open.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            port.RxByte -= OnRxByte;
            lock (indications)
            {
                Monitor.PulseAll(indications);
            }
        }
        #endregion

        #region helper classes
        private class PendingRequest
        {
            public byte MessageId;
            public bool NeedConfirm;
            public byte Branch;
            public byte Leaf;
            public SelvorioControllerMessageConfirmation Confirmation;
            public SelvorioControllerMessageResponse Response;
            public byte[] ResponseBytes;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
        }

        /// <summary>
        /// The 012 raw response for an ACM exchange. ACM frames carry no MetaStructure header, so
        /// ReceivedHeader is null; the return code is the confirmation's leaf.
        /// </summary>
        private class AcmRawMessageResponse : IRawMessageResponse
        {
            private readonly PendingRequest p;

            public AcmRawMessageResponse(PendingRequest p)
            {
                this.p = p;
            }

            public bool IsSuccess { get { return p.Response != null; } }

            public byte[] ReceivedBytes { get { return p.ResponseBytes; } }

            public IMessageHeader ReceivedHeader { get { return null; } }

            public string GetReturnCodeString()
            {
                var branch = p.Confirmation == null ? null : p.Confirmation.Value as BranchConfirmationConfirmationMessage;
                return branch == null ? (IsSuccess ? "Response" : "No response") : branch.Leaf.Leaf.ToString();
            }
        }
        #endregion
    }
}
