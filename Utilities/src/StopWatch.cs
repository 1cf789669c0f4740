using System;
using System.Diagnostics;

namespace Utilities
{
    /// <summary>
    /// A running stopwatch: it starts when constructed, and Reset starts it again from zero.
    /// </summary>
    public class StopWatch
    {
        private readonly Stopwatch watch = Stopwatch.StartNew();

        /// <summary>
        /// Time since construction or the last Reset.
        /// </summary>
        public TimeSpan Elapsed { get { return watch.Elapsed; } }

        /// <summary>
        /// Whole milliseconds since construction or the last Reset.
        /// </summary>
        public long Ticks_ms { get { return watch.ElapsedMilliseconds; } }

        /// <summary>
        /// Whole microseconds since construction or the last Reset.
        /// </summary>
        public long Ticks_us { get { return (long)(watch.ElapsedTicks * (1000000.0 / Stopwatch.Frequency)); } }

        /// <summary>
        /// A monotonic microsecond clock that Reset does not affect, for comparing time stamps
        /// taken at different moments.
        /// </summary>
        public long Timer_us { get { return (long)(Stopwatch.GetTimestamp() * (1000000.0 / Stopwatch.Frequency)); } }

        public void Reset()
        {
            watch.Reset();
            watch.Start();
        }
    }
}
