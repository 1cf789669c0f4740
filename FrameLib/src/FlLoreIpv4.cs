/*
 * IPv4 predicates over a frame. Each returns false when the frame has no IPv4 layer, otherwise it
 * checks source, destination, checksum or options.
 */
using System;
using Utilities;

namespace FrameLib
{
  public class FlLoreIpv4 : FlLoreBase
  {
    internal FlLoreIpv4(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsIpv4(FlFrame f)
    {
      return f.Ipv4 != null;
    }
    public Boolean HasSrc(FlFrame f, IpAddress src)
    {
      return IsIpv4(f) && f.Ipv4.Ipv4.Source == src;
    }
    public Boolean HasDest(FlFrame f, IpAddress dest)
    {
      return IsIpv4(f) && f.Ipv4.Ipv4.Dest == dest;
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      // Recomputes the header checksum from the current fields and compares it with the stored
      // value.
      return IsIpv4(f) && f.Ipv4.Ipv4.Checksum == f.Ipv4.Ipv4.GenerateChecksum();
    }
    public Boolean HasRouterAlert(FlFrame f)
    {
      if (!IsIpv4(f))
        return false;
      // True on the first router alert option found, whatever its value. A header with no options
      // gives false.
      foreach (FlLayerIpv4OptionsBase o in f.Ipv4.Ipv4.Options)
      {
        if (o is FlLayerIpv4OptionRouterAlert)
          return true;
      }
      return false;
    }
  }
}
