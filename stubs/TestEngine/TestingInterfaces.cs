// Stand-in for the test engine's TestingInterfaces: the three-stage test contract that a hosted
// test library derives from, and the result reporter the engine hands to each test. The reporter
// keeps every entry with the depth of nodes it was added under, so the engine (and its caller) can
// tell the outcome of a run from what the test reported.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TestingInterfaces
{
    public enum TestOutcome
    {
        Passed,
        Failed,
        Inconclusive,
        Warning,
        Info,
    }

    /// <summary>One reported line: its outcome, texts and how many nodes were open when it was added.</summary>
    public class ReportEntry
    {
        public TestOutcome Outcome { get; internal set; }
        public string Message { get; internal set; }
        public string Detail { get; internal set; }
        public string HintDetail { get; internal set; }
        public int Depth { get; internal set; }

        public override string ToString()
        {
            return string.Format("{0}[{1}] {2}{3}", new string(' ', 2 * Depth), Outcome, Message,
                HintDetail == null ? "" : " (" + HintDetail + ")");
        }
    }

    /// <summary>
    /// Collects a test's results in a tree of nodes. Safe to call from several threads (traffic
    /// testers report from their own).
    /// </summary>
    public class ResultReporter
    {
        readonly object sync = new object();
        readonly List<ReportEntry> entries = new List<ReportEntry>();
        readonly Stack<string> nodes = new Stack<string>();

        public IList<ReportEntry> Entries
        {
            get { lock (sync) return entries.ToList(); }
        }

        /// <summary>Number of nodes open now.</summary>
        public int Depth
        {
            get { lock (sync) return nodes.Count; }
        }

        public void Add(TestOutcome outcome, string msg, string detail = null, string hintDetail = null)
        {
            lock (sync)
            {
                entries.Add(new ReportEntry
                {
                    Outcome = outcome,
                    Message = msg,
                    Detail = detail,
                    HintDetail = hintDetail,
                    Depth = nodes.Count,
                });
            }
        }

        public void PushNode(string name)
        {
            lock (sync) nodes.Push(name);
        }

        /// <summary>Closes the innermost node; closing more nodes than were opened is an error.</summary>
        public void PopNode()
        {
            lock (sync)
            {
                if (nodes.Count == 0)
                {
                    throw new InvalidOperationException("PopNode without an open node");
                }
                nodes.Pop();
            }
        }

        /// <summary>True when any entry so far is Failed.</summary>
        public bool HasFailure
        {
            get { lock (sync) return entries.Any(r => r.Outcome == TestOutcome.Failed); }
        }
    }

    /// <summary>
    /// A test the engine runs in three stages after collecting its resources: Setup, Run, and
    /// Finally (always, even when Setup or Run threw). The engine fills in ResultsReporter and
    /// Random before Setup.
    /// </summary>
    public abstract class ThreeStageTest
    {
        public ResultReporter ResultsReporter { get; set; }

        public Random Random { get; set; }

        public abstract void CollectResources(Selvorio.Sqa.TestEngine.TestResourceCollector.TestResourceCollector collector);

        public abstract void Setup();

        public abstract void Run();

        public abstract void Finally();
    }
}
