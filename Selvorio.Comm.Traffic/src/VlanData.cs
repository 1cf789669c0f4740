/*
 * Describes one VLAN tag by ID, priority and CFI flag. The parameterless form gives ID 100,
 * priority zero and CFI false.
 */
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class VlanData
    {
        public VlanData()
        {
            Id = 100;
            Pri = 0;
            Cfi = false;
        }
        public VlanData(ushort id, Priority pri, bool cfi)
        {
            Id = id;
            Pri = pri;
            Cfi = cfi;
        }
        public ushort Id { get; set; }
        public Priority Pri { get; set; }
        public bool Cfi { get; set; }
    }
}
