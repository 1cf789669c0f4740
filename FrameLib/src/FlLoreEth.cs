/*
 * Ethernet-level predicates over a frame: source and destination MAC matches and an ordered VLAN
 * tag comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
  public class FlLoreEth : FlLoreBase
  {
    internal FlLoreEth(FlLore lore)
      : base(lore)
    {
    }
    public Boolean VlansEqual(FlFrame a, List<FlEthVlan> bv)
    {
      List<FlEthVlan> av = a.Eth.Vlans;
      // Lengths must match and elements must be equal position by position, so two empty lists
      // compare equal.
      if (bv.Count != av.Count)
        return false;
      for (int i = 0; i < bv.Count; i++)
      {
        if (!av[i].Equals(bv[i]))
          return false;
      }
      return true;
    }
    public Boolean HasSrc(FlFrame f, MacAddress src)
    {
      return f.Eth.Source == src;
    }
    public Boolean HasDest(FlFrame f, MacAddress dest)
    {
      return f.Eth.Dest == dest;
    }
  }
}
