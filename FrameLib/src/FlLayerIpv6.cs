/*
 * Models an IPv6 layer as a fixed header followed by a chain of extension headers. Unpack reads
 * the fixed header, then keeps reading extension headers while the last next-type in the chain
 * names a known extension kind, so FinalType ends up naming the upper-layer protocol. Pack writes
 * the header, then the extension headers in list order. FillDynamicFields sets the payload length
 * from the extension headers plus the given layers, so it should run before Pack.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
  public class FlLayerIpv6 : FlLayer
  {
    public FlIpv6Header Header { get; private set; }
    public UInt16 ExtensionHeaderLength
    {
      get
      {
        UInt16 ret = 0;
        // Adds up each extension header's length. With no extension headers the result is 0.
        foreach (FlIpv6ExtHdr f in ExtHdrs)
          ret += (UInt16)f.Length();
        return ret;
      }
    }
    public IpProtocol FinalType
    {
      get
      {
        // The last extension header's NextType ends the chain. With none, the fixed header's
        // NextType names what follows.
        if (ExtHdrs.Count > 0)
          return ExtHdrs[ExtHdrs.Count - 1].NextType;
        else return Header.NextType;
      }
    }
    public List<FlIpv6ExtHdr> ExtHdrs { get; private set; }
    public FlLayerIpv6()
      : base()
    {
      Header = new FlIpv6Header();
      ExtHdrs = new List<FlIpv6ExtHdr>();
    }
    public FlLayerIpv6(IEndianBinaryReader b)
      : this()
    {
      Unpack(b);
    }
    public void FillDynamicFields(params FlLayer[] payload)
    {
      // Reset first so repeated calls do not accumulate. For example, 8 bytes of extension headers
      // plus a 20-byte payload layer gives 28.
      Header.PayloadLength = 0;
      Header.PayloadLength += ExtensionHeaderLength;
      foreach (FlLayer f in payload)
        Header.PayloadLength += (UInt16)f.GetLength();
    }
    public override void Pack(IEndianBinaryWriter b)
    {
      Header.Pack(b);
      foreach (FlIpv6ExtHdr f in ExtHdrs)
        f.Pack(b);
    }
    public override void Unpack(IEndianBinaryReader b)
    {
      // Cleared so a reused instance does not keep headers from an earlier unpack.
      ExtHdrs.Clear();
      Header.Unpack(b);
      // Each added header changes FinalType, so the loop walks the chain until it reaches a type
      // that is not an extension header.
      while (IsExtHdr(FinalType))
        ExtHdrs.Add(FlIpv6ExtHdr.GetFlIpv6ExtHdr(b, (FlIpv6ExtHdrType)FinalType));
    }
    private bool IsExtHdr(IpProtocol type)
    {
      FlIpv6ExtHdrType t = (FlIpv6ExtHdrType)type;
      return (
        t == FlIpv6ExtHdrType.HopByHop ||
        t == FlIpv6ExtHdrType.RoutingHeader ||
        t == FlIpv6ExtHdrType.FragmentHeader ||
        t == FlIpv6ExtHdrType.DestinationOptions ||
        t == FlIpv6ExtHdrType.MobilityHeader ||
        t == FlIpv6ExtHdrType.AuthHeader ||
        t == FlIpv6ExtHdrType.SecurityHeader
        );
    }
  }
}
