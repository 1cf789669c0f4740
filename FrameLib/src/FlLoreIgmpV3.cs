/*
 * IGMPv3 predicates over a frame. Queries are recognized by type and read through the query
 * payload. Reports are classified record by record as join or leave by IsJoinRecord. Group lookups
 * in reports go through HasRecordPrivate, which looks only at the first record for the requested
 * group. Source lists are compared ignoring order but requiring equal size. The HasRecord
 * overloads differ only in which filters, record type and sources, they pass as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
  public class FlLoreIgmpV3 : FlLoreBase
  {
    internal FlLoreIgmpV3(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsIgmpV3(FlFrame f)
    {
      return lore.Ipv4.IsIpv4(f) && f.Ipv4.IgmpV3 != null;
    }
    public Boolean HasGrp(FlFrame f, IpAddress grp)
    {
      // A query carries one group, while a report is searched record by record. Any other IGMPv3
      // type, or a frame that is not IGMPv3, gives false.
      if (IsQuery(f))
        return grp == ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).Group;
      else if (IsReportForJoin(f) || IsReportForLeave(f))
        return HasRecordPrivate(f, grp, null, null);
      else return false;
    }
    public Boolean HasGrp(FlFrame f, IpAddress grp, params IpAddress[] srcs)
    {
      // Calling with no srcs passes an empty array, not null. In both branches that then demands
      // zero sources.
      if (IsQuery(f))
        return grp == ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).Group &&
          CompareIps(srcs, ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).Sources);
      else if (IsReportForJoin(f) || IsReportForLeave(f))
        return HasRecordPrivate(f, grp, null, srcs);
      else return false;
    }
    public Boolean HasRecord(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type, IpAddress[] srcs)
    {
      return HasRecordPrivate(f, grp, type, srcs);
    }
    public Boolean HasRecord(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type)
    {
      return HasRecordPrivate(f, grp, type, null);
    }
    public Boolean HasRecord(FlFrame f, IpAddress grp, IpAddress[] srcs)
    {
      return HasRecordPrivate(f, grp, null, srcs);
    }
    public Boolean HasRecord(FlFrame f, IpAddress grp)
    {
      return HasRecordPrivate(f, grp, null, null);
    }
    public Boolean IsQuery(FlFrame f)
    {
      return IsIgmpV3(f) && f.Ipv4.IgmpV3.IgmpV3.Type == FlIgmpV3Types.Query;
    }
    public Boolean IsReportForJoin(FlFrame f)
    {
      // A report counts as a join report if any record is a join, and as a leave report if any
      // record is not. A mixed report is both, and an empty report is neither.
      return IsReportFrame(f) && GetReport(f).Records.Any(r => IsJoinRecord(r));
    }
    public Boolean IsReportForLeave(FlFrame f)
    {
      return IsReportFrame(f) && GetReport(f).Records.Any(r => !IsJoinRecord(r));
    }
    public Boolean IsGeneralQuery(FlFrame f)
    {
      return IsQuery(f) && ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).Group == IpAddress.Factory.Unspecified;
    }
    public Boolean IsGroupQuery(FlFrame f)
    {
      return IsQuery(f) && ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).Group != IpAddress.Factory.Unspecified;
    }
    public Boolean HasSrc(FlFrame f, FlUtilSourceIpv4 src)
    {
      return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv4.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      return IsIgmpV3(f) && f.Ipv4.IgmpV3.IgmpV3.Data.Checksum == f.Ipv4.IgmpV3.IgmpV3.GenerateChecksum();
    }
    public Boolean HasMaxResponseTime(FlFrame f, Byte maxResponseTime)
    {
      return IsQuery(f) && ((FlLayerIgmpV3Query)f.Ipv4.IgmpV3.IgmpV3.Data).MaxResponseTime == maxResponseTime;
    }
    /// <summary>
    /// Only called paths where the IGMPv3 layer is confirmed first, via IsIgmpV3, before reading
    /// its type.
    /// </summary>
    private Boolean IsReportFrame(FlFrame frame)
    {
      return IsIgmpV3(frame) && frame.GetLayer<FlLayerIgmpV3>().Type == FlIgmpV3Types.Report;
    }
    private FlLayerIgmpV3Report GetReport(FlFrame frame)
    {
      return (FlLayerIgmpV3Report)frame.GetLayer<FlLayerIgmpV3>().Data;
    }
    /// <summary>
    /// Exclude-style types with zero sources, or include-style types with one or more sources,
    /// count as joins. For example, ChangeToExclude with 0 sources is a join, and ChangeToInclude
    /// with 0 sources is not.
    /// </summary>
    private Boolean IsJoinRecord(FlIgmpV3Record record)
    {
      return
        ((record.RecordType == FlIgmpV3RecordType.Exclude ||
        record.RecordType == FlIgmpV3RecordType.ChangeToExclude ||
        record.RecordType == FlIgmpV3RecordType.BlockOldSources)
        && record.SourceCount == 0)
        || ((record.RecordType == FlIgmpV3RecordType.Include ||
        record.RecordType == FlIgmpV3RecordType.ChangeToInclude ||
        record.RecordType == FlIgmpV3RecordType.AllowNewSources)
        && record.SourceCount != 0);
    }
    /// <summary>
    /// Requires equal counts and every element of a to be found in b, so order does not matter.
    /// {A,B} against {B,A} is true; {A} against {B} is false.
    /// </summary>
    private Boolean CompareIps(IEnumerable<IpAddress> a, IEnumerable<IpAddress> b)
    {
      if (a.Count() != b.Count())
        return false;
      foreach (IpAddress ip in a)
      {
        if (!b.Contains(ip))
          return false;
      }
      return true;
    }
    private Boolean HasRecordPrivate(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type, IpAddress[] srcs)
    {
      // Rejects anything but an IGMPv3 report with at least one record.
      if (!IsReportForJoin(f) && !IsReportForLeave(f))
        return false;
      foreach (FlIgmpV3Record r in ((FlLayerIgmpV3Report)f.Ipv4.IgmpV3.IgmpV3.Data).Records)
      {
        // Stops at the first record for grp. A source or type mismatch there returns false even if
        // a later record for the same group would match.
        if (r.Group == grp)
        {
          if (srcs != null && !CompareIps(r.Sources, srcs))
            return false;
          // A null type accepts any record type, and null srcs skips the source check.
          if (type != null && r.RecordType != type)
            return false;
          return true;
        }
      }
      return false;
    }
  }
}
