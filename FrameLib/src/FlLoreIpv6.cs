/*
 * IPv6 predicates over a frame: layer presence, source and destination address matches, and a
 * search for a router alert with a given value.
 */
using System;
using Utilities;

namespace FrameLib
{
  public class FlLoreIpv6 : FlLoreBase
  {
    internal FlLoreIpv6(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsIpv6(FlFrame f)
    {
      return f.Ipv6 != null;
    }
    public Boolean HasSrc(FlFrame f, Ipv6Address src)
    {
      return IsIpv6(f) && f.Ipv6.Ipv6.Header.Source == src;
    }
    public Boolean HasDest(FlFrame f, Ipv6Address dest)
    {
      return IsIpv6(f) && f.Ipv6.Ipv6.Header.Destination == dest;

    }
    public Boolean HasRouterAlert(FlFrame f, RouterAlert ra)
    {
      if (!IsIpv6(f))
        return false;
      // Checks only hop-by-hop extension headers, and every option in each. It returns true on the
      // first router alert whose value equals ra, and false if none matches.
      foreach (FlIpv6ExtHdr h in f.Ipv6.Ipv6.ExtHdrs)
      {
        if (h is FlIpv6ExtHdrHopByHop)
        {
          foreach (FlIpv6ExtHdrOption o in ((FlIpv6ExtHdrHopByHop)h).Options)
          {
            if (o is FlIpv6ExtHdrOptionRouterAlert && ((FlIpv6ExtHdrOptionRouterAlert)o).routerAlert == ra)
              return true;
          }
        }
      }
      return false;
    }
  }
}
