/*
 * A trigger's received frame count and rate, as written by LogGetTriggerStatistics.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    [Serializable]
    public class TriggerStatistics
    {
        public UInt64 RxFrames { get; set; }
        public UInt64 RxRate { get; set; }

        public TriggerStatistics(UInt64 rxFrames, UInt64 rxRate)
        {
            RxFrames = rxFrames;
            RxRate = rxRate;
        }
    }
}
