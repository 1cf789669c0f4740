/*
 * MLDv2 predicates over a frame, mirroring the IGMPv3 helper for IPv6. Queries are recognized by
 * type and read through the query payload. Reports are sorted record by record into join or leave
 * by IsJoinRecord. Lookups by group in a report go through HasRecordPrivate, which stops at the
 * first record for that group. Source lists match when they have equal size and the same members,
 * in any order. The HasRecord overloads only choose which of the type and source filters to pass
 * as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
  public class FlLoreMldV2 : FlLoreBase
  {
    internal FlLoreMldV2(FlLore lore)
      : base(lore)
    {
    }
    public Boolean IsMldV2(FlFrame f)
    {
      return lore.Ipv6.IsIpv6(f) && f.Ipv6.MldV2 != null;
    }
    public Boolean HasGrp(FlFrame f, Ipv6Address grp)
    {
      // A query is matched on its single group. A report is searched through its records. Anything
      // else gives false.
      if (IsQuery(f))
        return grp == ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).Group;
      else if (IsReportForJoin(f) || IsReportForLeave(f))
        return HasRecordPrivate(f, grp, null, null);
      else
        return false;
    }
    public Boolean HasGrp(FlFrame f, Ipv6Address grp, params Ipv6Address[] srcs)
    {
      // With no srcs the params array is empty, not null, so only a query or record with zero
      // sources matches.
      if (IsQuery(f))
        return grp == ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).Group &&
          CompareIps(srcs, ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).Sources);
      else if (IsReportForJoin(f) || IsReportForLeave(f))
        return HasRecordPrivate(f, grp, null, srcs);
      else
        return false;
    }
    public Boolean HasRecord(FlFrame f, Ipv6Address grp, FlMldV2RecordType? type, Ipv6Address[] srcs)
    {
      return HasRecordPrivate(f, grp, type, srcs);
    }
    public Boolean HasRecord(FlFrame f, Ipv6Address grp, FlMldV2RecordType? type)
    {
      return HasRecordPrivate(f, grp, type, null);
    }
    public Boolean HasRecord(FlFrame f, Ipv6Address grp, Ipv6Address[] srcs)
    {
      return HasRecordPrivate(f, grp, null, srcs);
    }
    public Boolean HasRecord(FlFrame f, Ipv6Address grp)
    {
      return HasRecordPrivate(f, grp, null, null);
    }
    public Boolean IsQuery(FlFrame f)
    {
      return IsMldV2(f) && f.Ipv6.MldV2.MldV2.Type == FlMldV2Type.Query;
    }
    public Boolean IsGeneralQuery(FlFrame f)
    {
      return IsQuery(f) && ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).Group == Ipv6Address.Factory.Unspecified;
    }
    public Boolean IsGroupQuery(FlFrame f)
    {
      return IsQuery(f) && ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).Group != Ipv6Address.Factory.Unspecified;
    }
    public Boolean IsReportForJoin(FlFrame f)
    {
      // True when at least one record is a join. Paired with IsReportForLeave, a report mixing
      // record kinds satisfies both, and a report with no records satisfies neither.
      return IsReportFrame(f) && GetReport(f).Records.Any(r => IsJoinRecord(r));
    }
    public Boolean IsReportForLeave(FlFrame f)
    {
      return IsReportFrame(f) && GetReport(f).Records.Any(r => !IsJoinRecord(r));
    }
    public Boolean HasSrc(FlFrame f, FlUtilSourceIpv6 src)
    {
      return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv6.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
    }
    public Boolean HasValidChecksum(FlFrame f)
    {
      if (IsMldV2(f))
      {
        // The stored checksum lives in the Data payload. It is compared with a value recomputed
        // using the frame's IPv6 layer.
        UInt16 actual = f.Ipv6.MldV2.MldV2.Data.Checksum;
        UInt16 expected = f.Ipv6.MldV2.MldV2.GenerateChecksum(f.Ipv6.Ipv6);
        return actual == expected;
      }
      else
        return false;
    }
    public Boolean HasMaxResponseDelay(FlFrame f, UInt16 maxResponseDelay)
    {
      // Only queries are checked for a delay, so any report gives false.
      return IsQuery(f) && ((FlLayerMldV2Query)f.Ipv6.MldV2.MldV2.Data).MaxResponseDelay == maxResponseDelay;
    }
    private Boolean IsReportFrame(FlFrame frame)
    {
      // The layer's presence is confirmed by IsMldV2 before its type is read.
      return IsMldV2(frame) && frame.GetLayer<FlLayerMldV2>().Type == FlMldV2Type.Report;
    }
    private FlLayerMldV2Report GetReport(FlFrame frame)
    {
      return (FlLayerMldV2Report)frame.GetLayer<FlLayerMldV2>().Data;
    }
    private Boolean IsJoinRecord(FlMldV2Record record)
    {
      // Join means an exclude-style type with an empty source list, or an include-style type with
      // a non-empty one. For example, AllowNewSources with 2 sources is a join, and Exclude with 1
      // source is not.
      return
        ((record.RecordType == FlMldV2RecordType.Exclude ||
        record.RecordType == FlMldV2RecordType.ChangeToExclude ||
        record.RecordType == FlMldV2RecordType.BlockOldSources)
        && record.SourceCount == 0)
        || ((record.RecordType == FlMldV2RecordType.Include ||
        record.RecordType == FlMldV2RecordType.ChangeToInclude ||
        record.RecordType == FlMldV2RecordType.AllowNewSources)
        && record.SourceCount != 0);
    }
    private Boolean CompareIps(IEnumerable<Ipv6Address> a, IEnumerable<Ipv6Address> b)
    {
      // Equal counts first, then each address in a must appear in b. Order is ignored, so {X,Y}
      // matches {Y,X}.
      if (a.Count() != b.Count())
        return false;
      foreach (Ipv6Address ip in a)
      {
        if (!b.Contains(ip))
          return false;
      }
      return true;
    }
    private Boolean HasRecordPrivate(FlFrame f, Ipv6Address grp, FlMldV2RecordType? type, Ipv6Address[] srcs)
    {
      // Anything other than an MLDv2 report with at least one record gives false.
      if (!IsReportForJoin(f) && !IsReportForLeave(f))
        return false;
      foreach (FlMldV2Record r in ((FlLayerMldV2Report)f.Ipv6.MldV2.MldV2.Data).Records)
      {
        // Only the first record whose group equals grp is judged. Its sources and type decide the
        // result, and later records for the same group are never examined.
        if (r.Group == grp)
        {
          if (srcs != null && !CompareIps(r.Sources, srcs))
            return false;
          // A null type lets any record type pass, and null srcs skips the source comparison.
          if (type != null && r.RecordType != type)
            return false;
          return true;
        }
      }
      return false;
    }
  }
}
