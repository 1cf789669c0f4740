/*
 * Describes one weighted slot of a frame-length distribution. RandomLength selects either a fixed
 * length or a random range between a minimum and a maximum. Equality compares the weight, the
 * mode, and only the lengths that mode uses.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    public class FrameLengthDistributionSlotInfo : IEquatable<FrameLengthDistributionSlotInfo>
    {
        /// <param name="weight">整数权值</param>
        public FrameLengthDistributionSlotInfo(ushort fixFrameLength, ushort weight)
        {
            FixedFrameLength = fixFrameLength;
            RandomLength = false;
            Weight = weight;

        }

        /// <param name="weight">整数权值</param>
        public FrameLengthDistributionSlotInfo(ushort maxFrameLength, ushort minFrameLength, ushort weight)
        {
            // In this constructor the maximum comes before the minimum in the argument order.
            MaxFrameLength = maxFrameLength;
            MinFrameLength = minFrameLength;
            RandomLength = true;
            Weight = weight;
        }

        public ushort FixedFrameLength { get; set; }
        public bool RandomLength { get; set; }
        public ushort MaxFrameLength { get; set; }
        public ushort MinFrameLength { get; set; }
        public ushort Weight { get; set; }

        bool IEquatable<FrameLengthDistributionSlotInfo>.Equals(FrameLengthDistributionSlotInfo other)
        {
            // Two fixed slots of length 64 and weight 2 are equal even if their unused Max and Min
            // values differ. This explicit implementation is reached only through the interface,
            // for example by List lookups.
            if (other == null) return false;
            return (Weight == other.Weight)
                && (RandomLength == other.RandomLength)
                && (RandomLength ? (MaxFrameLength == other.MaxFrameLength) && (MinFrameLength == other.MinFrameLength) : (FixedFrameLength == other.FixedFrameLength));                
        }
    }
}
