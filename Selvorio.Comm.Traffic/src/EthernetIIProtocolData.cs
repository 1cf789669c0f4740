/*
 * Describes an Ethernet II header as one layer in a chain of protocol descriptions. It passes the
 * next header to the base and stores the destination and source MAC addresses. It also keeps an
 * ordered list of VLAN tags, which callers append with AddVlans, empty with ClearVlans, and read
 * by position or by enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.Traffic;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public class EthernetIIProtocolData : ProtocolDataBase
    {
        private List<VlanData> vlans;

        public EthernetIIProtocolData(ProtocolDataBase nextHeader)
            : base(ProtocolName.Ethernet, nextHeader)
        {
            vlans = new List<VlanData>();
            // When no addresses are given, fixed default MACs are produced through the MacAddress
            // string conversion.
            DstMac = (MacAddress)"00:00:01:00:00:01";
            SrcMac = (MacAddress)"00:10:94:00:00:02";
        }

        public EthernetIIProtocolData(ProtocolDataBase nextHeader, MacAddress dstMac, MacAddress srcMac)
            : base(ProtocolName.Ethernet, nextHeader)
        {
            vlans = new List<VlanData>();
            DstMac = dstMac;
            SrcMac = srcMac;
        }

        public MacAddress DstMac { get; set; }
        public MacAddress SrcMac { get; set; }
        public void AddVlans(params VlanData[] vlans)
        {
            // Tags are appended in argument order after any existing ones, and duplicates are
            // kept.
            this.vlans.AddRange(vlans);
        }
        public void ClearVlans()
        {
            vlans.Clear();
        }
        public VlanData this[int index]
        {
            get
            {
                // Out-of-range indexes, including negative ones, yield null rather than throwing.
                if (index >= 0 && index < vlans.Count)
                    return vlans[index];
                return null;
            }
        }
        /// <summary>
        /// This hands out the live list, so later AddVlans or ClearVlans calls are visible through
        /// an enumerable already returned.
        /// </summary>
        public IEnumerable<VlanData> Vlans { get { return vlans; } }
    }
}
