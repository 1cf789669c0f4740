/*
 * Base for testers that send and receive traffic streams through one module. StartTraffic logs the
 * configured streams and runs the derived StartSendingTraffic on a background task. StopTraffic
 * clears isSending and blocks on finishEvent, so the sending loop is expected to watch isSending
 * and set finishEvent when it exits. Streams holds the stream objects that loop reads, and
 * ClearCounters zeroes each one's counters.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;
using TestingInterfaces;
using System.Threading;
using Selvorio.Sqa.TestLibrary.TestSystem;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class ModuleTrafficTester
    {
        /// <summary>
        /// Set by the sending side when it stops; StopTraffic waits on it with no timeout.
        /// </summary>
        protected AutoResetEvent finishEvent = new AutoResetEvent(false);
        protected ResultReporter report;
        /// <summary>
        /// Guards against starting a second sending task while one is running.
        /// </summary>
        protected bool isSending = false;

        public List<TrafficStream> Streams { get; private set; }

        public SelvorioControllerModule Module { get; set; }

        /// <summary>
        /// Milliseconds between data sends, as logged by StartTraffic; defaults to 100.
        /// </summary>
        public int Interval { get; set; }

        public ModuleTrafficTester(SelvorioControllerModule module, ResultReporter report)
        {
            this.report = report;
            Streams = new List<TrafficStream>();
            this.Interval = 100;
            this.Module = module;
        }

        public virtual void StartTraffic()
        {
            if (isSending)
                return;
            var streamDesc = new StringBuilder();
            streamDesc.AppendLine("Data Interval: " + this.Interval + "ms");
            Streams.ForEach(r => streamDesc.AppendLine(r.ToString()));

            report.Add(TestOutcome.Inconclusive, String.Format("Start Sending Traffic to {0}...", streamDesc.ToString()));
            isSending = true;
            System.Threading.Tasks.Task.Factory.StartNew(StartSendingTraffic);
        }

        public virtual void StopTraffic()
        {
           // The reset discards any signal left from an earlier run, so the wait below returns
           // only for this stop.
           finishEvent.Reset();
            isSending = false;
            finishEvent.WaitOne();
        }

        protected abstract void StartSendingTraffic();

        public abstract void StartReceiving();

        public abstract void StopReceiving();

        /// <summary>
        /// All streams of type T, or an empty array when none match.
        /// </summary>
        public T[] GetStreams<T>() {
            return (from r in Streams.OfType<T>() select r).ToArray<T>();
        }

        /// <summary>
        /// First stream of type T, or default(T) (null for classes) when none match.
        /// </summary>
        public T GetStream<T>() {
            return (from r in Streams.OfType<T>() select r).FirstOrDefault<T>();
        }

        public void ClearCounters()
        {
            Streams.ForEach(r => r.ClearCounters());
        }
    }
}
