/*
 * IGMPv2 predicates over a frame. Each message check first confirms the IPv4 and IGMPv2 layers are
 * present, then compares one field. Queries are split into general and group-specific by their
 * group address.
 */
using System;
using Utilities;

namespace FrameLib
{
  public class FlLoreIgmpV2 : FlLoreBase
  {
    internal FlLoreIgmpV2(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsIgmpV2(FlFrame f)
    {
      return lore.Ipv4.IsIpv4(f) && f.Ipv4.IgmpV2 != null;
    }
    public Boolean HasGrp(FlFrame f, IpAddress grp)
    {
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Group == grp;
    }
    public Boolean IsQuery(FlFrame f)
    {
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Query;
    }
    public Boolean IsGeneralQuery(FlFrame f)
    {
      // A query whose group is the unspecified address is general. Any other group makes it a
      // group query, the case checked below.
      return IsQuery(f) && f.Ipv4.IgmpV2.IgmpV2.Group == IpAddress.Factory.Unspecified;
    }
    public Boolean IsGroupQuery(FlFrame f)
    {
      return IsQuery(f) && f.Ipv4.IgmpV2.IgmpV2.Group != IpAddress.Factory.Unspecified;
    }
    public Boolean IsReport(FlFrame f)
    {
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Report;
    }
    public Boolean IsLeave(FlFrame f)
    {
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Leave;
    }
    public Boolean HasSrc(FlFrame f, FlUtilSourceIpv4 src)
    {
      // Checks the sender's MAC, IPv4 source and VLAN tags together, not the IGMP content.
      return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv4.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Checksum == f.Ipv4.IgmpV2.IgmpV2.GenerateChecksum();
    }
    public Boolean HasMaxResponseTime(FlFrame f, Byte maxResponseTime)
    {
      // Exact match on the single byte as carried in the message.
      return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.MaxResponseTime == maxResponseTime;
    }
  }
}
