/*
 * Four ITrafficRate implementations, each holding one number set at construction in its own unit:
 * frames per second, inter-packet gap, megabits per second, or a fraction of line rate.
 * GetDescription renders the number with its unit for the logs.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    public class TrafficRateFps : ITrafficRate
    {
        public UInt32 DesiredFps { get; private set; }
        public TrafficRateFps(UInt32 desiredFps)
        {
            DesiredFps = desiredFps;
        }

        public string GetDescription()
        {
            return string.Format("{0} fps", DesiredFps);
        }
    }

    public class TrafficRateIpg : ITrafficRate
    {
        public uint Ipg { get; private set; }

        public TrafficRateIpg(uint ipg)
        {
            Ipg = ipg;
        }

        public string GetDescription()
        {
            return string.Format("{0} ipg", Ipg);
        }
    }

    public class TrafficRateMbps : ITrafficRate
    {
        public double Mbits { get; private set; }
        public TrafficRateMbps(double mbits)
        {
            Mbits = mbits;
        }

        public string GetDescription()
        {
            return string.Format("{0} mbps", Mbits);
        }
    }

    public class TrafficRatePercent : ITrafficRate
    {
        /// <summary>
        /// 0 to 1
        /// </summary>
        public double Percent { get; protected set; }
        /// <summary>
        /// Accepts 0 to 1 inclusive and throws otherwise, so 50% is passed as 0.5.
        /// </summary>
        public TrafficRatePercent(double percent)
        {
            if (percent > 1 || percent < 0)
                throw new Exception("Out of bounds on percent");
            Percent = percent;
        }

        public string GetDescription()
        {
            // Scales back to a percentage, so 0.25 is described as "25%".
            return string.Format("{0}%", Percent * 100);
        }
    }
}
