/*
 * Names a frame-length distribution, gives it a seed and keeps an ordered list of slots that can
 * be added, removed, read by index or copied out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Comm.Traffic
{
    public class FrameLengthDistributionInfo
    {
        private List<FrameLengthDistributionSlotInfo> slots;

        public FrameLengthDistributionInfo(string name, uint seed)
        {
            Seed = seed;
            Name = name;
            slots = new List<FrameLengthDistributionSlotInfo>();
        }

        public uint Seed { get; set; }
        public string Name { get; set; }

        public FrameLengthDistributionSlotInfo this[int index]
        {
            get
            {
                // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the list.
                return slots[index];
            }
        }

        public void AddFrameDistributionSlot(FrameLengthDistributionSlotInfo slot)
        {
            slots.Add(slot);
        }

        public void DeleteFrameDistributionSlot(FrameLengthDistributionSlotInfo slot)
        {
            // Lookup uses the slot's IEquatable equality through the list's default comparer, so
            // any slot with equal weight and lengths removes the first match. A slot that is
            // absent changes nothing.
            if (slots.Contains(slot)) slots.Remove(slot);
        }

        public IEnumerable<FrameLengthDistributionSlotInfo> GetSlots()
        {
            // Returns an array copy, so callers cannot alter the stored list through it.
            return slots.ToArray();
        }
    }
}
