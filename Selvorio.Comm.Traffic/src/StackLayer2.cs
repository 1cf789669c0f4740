/*
 * Holds layer-2 settings for an emulated stack: a source MAC, an IPCP encapsulation and a mutable
 * list of VLAN tags.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Random = System.Random;

namespace Selvorio.Comm.Traffic
{
    public class StackLayer2
    {
        public StackLayer2()
        {
            // The parameterless form draws its MAC from the factory using a new Random.
            SrcMac = MacAddress.Factory.Unicast(new Random());
            Vlans = new List<VlanTag>();
            IpcpEncap = IpcpEncap.IPV4;
        }
        public StackLayer2(MacAddress srcMac, IpcpEncap ipcpEncap, params VlanTag[] vlans)
        {
            SrcMac = srcMac;
            IpcpEncap = ipcpEncap;
            Vlans = new List<VlanTag>();
            // The params array's elements are copied into a new list, so later changes to the
            // array do not affect Vlans.
            Vlans.AddRange(vlans);
        }
        public MacAddress SrcMac { get; set; }
        public IpcpEncap IpcpEncap { get; set; }
        public List<VlanTag> Vlans { get; set; }
    }
}
