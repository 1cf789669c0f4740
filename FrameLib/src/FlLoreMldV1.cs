/*
 * MLDv1 predicates over a frame, built like the IGMPv2 ones but gated on the IPv6 and MLDv1 layers
 * being present. Validating the checksum needs the enclosing IPv6 layer, because the message's
 * checksum generation takes that layer's source and destination addresses as input.
 */
using System;
using Utilities;

namespace FrameLib
{
  public class FlLoreMldV1 : FlLoreBase
  {
    internal FlLoreMldV1(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsMldV1(FlFrame f)
    {
      return lore.Ipv6.IsIpv6(f) && f.Ipv6.MldV1 != null;
    }
    public Boolean HasGrp(FlFrame f, Ipv6Address grp)
    {
      return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Group == grp;
    }
    public Boolean IsQuery(FlFrame f)
    {
      return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Query;
    }
    public Boolean IsGeneralQuery(FlFrame f)
    {
      // The unspecified IPv6 group marks a general query. Any other group makes it group-specific.
      return IsQuery(f) && f.Ipv6.MldV1.MldV1.Group == Ipv6Address.Factory.Unspecified;
    }
    public Boolean IsGroupQuery(FlFrame f)
    {
      return IsQuery(f) && f.Ipv6.MldV1.MldV1.Group != Ipv6Address.Factory.Unspecified;
    }
    public Boolean IsReport(FlFrame f)
    {
      return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Report;
    }
    public Boolean HasSrc(FlFrame f, FlUtilSourceIpv6 src)
    {
      // Compares the sender's MAC, IPv6 source and VLAN tags, without requiring MLD content.
      return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv6.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      if (IsMldV1(f))
      {
        UInt16 actual = f.Ipv6.MldV1.MldV1.Checksum;
        // Generation restores the stored checksum afterwards, so the value read above stays valid
        // for the comparison.
        UInt16 expected = f.Ipv6.MldV1.MldV1.GenerateChecksum(f.Ipv6.Ipv6);
        return actual == expected;
      }
      else
        return false;
    }
    public Boolean HasMaxResponseDelay(FlFrame f, UInt16 maxResponseDelay)
    {
      return IsMldV1(f) && f.Ipv6.MldV1.MldV1.MaxResponseDelay == maxResponseDelay;
    }
    public Boolean IsLeave(FlFrame f)
    {
      // A Done message is treated as the MLDv1 leave.
      return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Done;
    }
  }
}
