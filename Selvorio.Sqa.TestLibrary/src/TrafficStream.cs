/*
 * Base for one traffic flow: a payload kept at Length bytes, plus transmit and receive counters
 * that code in this assembly updates. Subclasses set Type and add addressing. ToString supplies
 * the text ModuleTrafficTester logs when traffic starts.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class TrafficStream
    {
        /// <summary>
        /// length starts at 100 but payload starts empty, so Payload returns no bytes until Length
        /// is assigned or SetPayload runs.
        /// </summary>
        private List<byte> payload = new List<byte>();

        public TrafficStreamType Type { get; protected set; }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored bytes through it.
        /// </summary>
        public byte[] Payload { get { return payload.ToArray(); } }
        /// <summary>
        /// The internal setters let only code in this assembly update the counters.
        /// </summary>
        public ulong TxBytes { get; internal set; }
        public ulong RxBytes { get; internal set; }
        public ulong TxError { get; internal set; }
        public ulong TxTimeout { get; internal set; }
        public ulong TxDataBlocks { get; internal set; }
        public ulong RxDataBlocks { get; internal set; }

        private int length = 100;
        public int Length
        {
            get { return length; }
            // Resizes payload to the new length: extra bytes are cut from the end and missing ones
            // are added as zeros, so 3 bytes grown to 5 gain two zero bytes.
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException("Payload length cannot be smaller than zero");
                }
                length = value;
                while (payload.Count > length) {
                    payload.RemoveAt(payload.Count - 1);
                }
                while (payload.Count < length)
                {
                    payload.Add(0);
                }
            }
        }

        /// <summary>
        /// With repeat, data is cycled until Length bytes are filled, so {1,2,3} at Length 7 gives
        /// 1,2,3,1,2,3,1. Without repeat, data is copied once in full and zero-padded up to Length,
        /// so {1,2,3} at Length 5 gives 1,2,3,0,0. Data longer than Length is then kept whole,
        /// which leaves payload longer than Length.
        /// </summary>
        public void SetPayload(IEnumerable<byte> data, bool repeat = true) {
            if (!data.Any()) {
                throw new InvalidOperationException("Data cannot be blank");
            }
            payload.Clear();
            while (true) {
                foreach (byte dataByte in data) {
                    // With repeat, stops partway through a pass once the payload is full; without
                    // repeat, the whole sequence is copied.
                    if (repeat && payload.Count >= length) {
                        break;
                    }
                    payload.Add(dataByte);
                }
                if (payload.Count >= length) {
                    break;
                }
                if (!repeat) {
                    while (payload.Count < length) { 
                        payload.Add(0);
                    }
                    break;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Stream Type: " + Type);
            // Reports the Length setting, which can differ from the actual payload size after
            // SetPayload without repeat.
            sb.AppendLine("Payload Len: " + length);
           
            return sb.ToString();
        }

        public void ClearCounters()
        {
            TxBytes = 0;
            RxBytes = 0;
            TxError = 0;
            TxTimeout = 0;
            TxDataBlocks = 0;
            RxDataBlocks = 0;
        }
    }
}
