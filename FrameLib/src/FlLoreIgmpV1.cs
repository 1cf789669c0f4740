/*
 * IGMPv1 predicates over a frame. Most checks first confirm, through the shared IPv4 helper, that
 * the frame has an IPv4 layer carrying an IGMPv1 layer, and return false if not. They then compare
 * one field.
 */
using System;
using Utilities;

namespace FrameLib
{
  public class FlLoreIgmpV1 : FlLoreBase
  {
    internal FlLoreIgmpV1(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsIgmpV1(FlFrame f)
    {
      return lore.Ipv4.IsIpv4(f) && f.Ipv4.IgmpV1 != null;
    }
    public Boolean IsQuery(FlFrame f)
    {
      return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Vat.Type == IgmpV1Type.Query;
    }
    /// <summary>
    /// True for an IGMPv1 query whose group is unspecified (0.0.0.0).
    /// </summary>
    public Boolean IsGeneralQuery(FlFrame f)
    {
      return IsQuery(f) && f.Ipv4.IgmpV1.IgmpV1.Group == IpAddress.Factory.Unspecified;
    }
    public Boolean IsReport(FlFrame f)
    {
      return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Vat.Type == IgmpV1Type.Report;
    }
    public Boolean HasGrp(FlFrame f, IpAddress grp)
    {
      return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Group == grp;
    }
    public Boolean HasSrc(FlFrame f, FlUtilSourceIpv4 src)
    {
      // Matches sender identity only: MAC, IPv4 source and VLAN tags must all agree. It does not
      // require the frame to carry IGMPv1.
      return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv4.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      // Compares the stored checksum with one freshly computed from the layer's current fields.
      return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Checksum == f.Ipv4.IgmpV1.IgmpV1.GenerateChecksum();
    }
  }
}
