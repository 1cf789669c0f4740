/*
 * Holds a capture timestamp in nanoseconds along with a delta value, and converts nanosecond
 * timestamps to whole milliseconds.
 */
namespace Selvorio.Comm.Traffic
{
    public class CaptureStatistics
    {
        public static ulong GetTimeInMs(ulong timestamp)
        {
            // Integer division by one million truncates, so 2,500,000 ns gives 2 ms.
            return timestamp / (ulong)1e6;
        }
        private ulong timestamp;
        public ulong Timestamp { get { return timestamp; } set { timestamp = value; } }
        private ulong delta;
        public ulong Delta { get { return delta; } set { delta = value; } }
        /// <param name="timestamp">in ns</param>
        public CaptureStatistics(ulong timestamp)
        {
            Timestamp = timestamp;
        }
    }
}
