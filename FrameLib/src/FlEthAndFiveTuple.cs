/*
 * Bundles an Ethernet source and destination MAC, an ordered list of VLAN entries and a
 * five-tuple, so a flow can be handled as one value, turned around for the return direction,
 * copied or printed. Every constructor leaves Vlans non-null, which lets Reverse, Clone and
 * ToString call Any or select on it without a null check. The MAC and five-tuple arguments are
 * stored as passed in. Reverse and Clone both build new VLAN entries around cloned tags instead of
 * reusing the existing entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlEthAndFiveTuple : ICloneable
    {
        public MacAddress SourceMac { get; set; }

        public MacAddress DestMac { get; set; }

        public List<FlEthVlan> Vlans { get; set; }

        public FlFiveTuple FiveTuple { get; set; }


        /// <summary>
        /// Gives each member a fresh empty object, so a default instance holds no null members
        /// until a caller assigns one.
        /// </summary>
        public FlEthAndFiveTuple()
        {
            this.SourceMac = new MacAddress();
            this.DestMac = new MacAddress();
            this.Vlans = new List<FlEthVlan>();
            this.FiveTuple = new FlFiveTuple();
        }

        public FlEthAndFiveTuple(MacAddress sourceMac, MacAddress destMac, VlanTag vlanTag, FlFiveTuple fiveTuple)
        {
            this.SourceMac = sourceMac;
            this.DestMac = destMac;
            this.Vlans = new List<FlEthVlan>();

            // A null tag means an untagged flow. A non-null tag becomes the only entry, typed
            // EthTypes.CTag.
            if (vlanTag != null)
            {
                this.Vlans.Add(new FlEthVlan(EthTypes.CTag, vlanTag));
            }

            this.FiveTuple = fiveTuple;
        }

        public FlEthAndFiveTuple(MacAddress sourceMac, MacAddress destMac, FlEthVlan vlan, FlFiveTuple fiveTuple)
        {
            this.SourceMac = sourceMac;
            this.DestMac = destMac;
            this.Vlans = new List<FlEthVlan>();

            if (vlan != null)
            {
                this.Vlans.Add(vlan);
            }

            this.FiveTuple = fiveTuple;
        }

        /// <summary>
        /// The list reference is stored, not copied, so later changes the caller makes to that list
        /// show up here. Null becomes an empty list.
        /// </summary>
        public FlEthAndFiveTuple(MacAddress sourceMac, MacAddress destMac, List<FlEthVlan> vlans, FlFiveTuple fiveTuple)
        {
            this.SourceMac = sourceMac;
            this.DestMac = destMac;
            this.Vlans = vlans == null ? new List<FlEthVlan>() : vlans;
            this.FiveTuple = fiveTuple;
        }

        public FlEthAndFiveTuple(MacAddress sourceMac, MacAddress destMac, FlFiveTuple fiveTuple)
        {
            this.SourceMac = sourceMac;
            this.DestMac = destMac;
            this.Vlans = new List<FlEthVlan>();

            this.FiveTuple = fiveTuple;
        }

        /// <summary>
        /// Swaps the two MACs and keeps the VLAN order and types, each with a cloned tag.
        /// FlFiveTuple.Reverse does the swap for the five-tuple.
        /// </summary>
        public FlEthAndFiveTuple Reverse()
        {
            return new FlEthAndFiveTuple(this.DestMac.Clone(), this.SourceMac.Clone(),
                (from v in this.Vlans select new FlEthVlan(v.Type,v.Vlan.Clone())).ToList(), this.FiveTuple.Reverse());
        }

        #region ICloneable Members

        /// <summary>
        /// The Any check only skips the query for an empty list, and both branches produce a new
        /// list. FiveTuple.Clone returns object, which is why the cast is needed.
        /// </summary>
        public object Clone()
        {
            return new FlEthAndFiveTuple(this.SourceMac.Clone(), this.DestMac.Clone(),
                this.Vlans.Any() ? (from v in this.Vlans select new FlEthVlan(v.Type,v.Vlan.Clone())).ToList() : new List<FlEthVlan>(),
                (FlFiveTuple)this.FiveTuple.Clone());
        }

        #endregion


        public override string ToString()
        {
            var output = new System.Text.StringBuilder();

            output.AppendLine("Source MAC: " + this.SourceMac);
            output.AppendLine("Dest MAC: " + this.DestMac);
            // An empty VLAN list prints NULL and ends the line. A non-empty list is appended from
            // ClassPrinter.WriteObject, and no line break is added after it.
            output.Append("VLANs: ");
            if (this.Vlans.Any())
            {
                output.Append(ClassPrinter.WriteObject(this.Vlans, true));
            }
            else
            {
                output.AppendLine("NULL");
            }

            output.Append(this.FiveTuple.ToString());

            return output.ToString();
        }

    }
}
