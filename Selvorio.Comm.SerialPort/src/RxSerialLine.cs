using System;
using Utilities;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// One line received (or sent) on a serial port, with the time it came in.
    /// </summary>
    [Serializable]
    public class RxSerialLine
    {
        public string Line { get; set; }

        /// <summary>
        /// Wall-clock time at which the shared stopwatch started.
        /// </summary>
        public DateTime TimeStart { get; set; }

        /// <summary>
        /// Microseconds on the shared stopwatch when the line came in.
        /// </summary>
        public long TimeStamp { get; set; }

        /// <summary>
        /// Worked out from TimeStart and TimeStamp. TimeStamp is read on the stopwatch's monotonic
        /// clock, which read Timer_us - Ticks_us when the stopwatch started: a line stamped
        /// 1,500,000 us after that start at 12:00:00 came in at 12:00:01.5.
        /// </summary>
        public DateTime TimeRecieved
        {
            get
            {
                var watch = StopWatchSingleton.Watch;
                return TimeStart.AddTicks((TimeStamp - (watch.Timer_us - watch.Ticks_us)) * 10);
            }
        }
    }
}
