/*
 * Holds an MLDv1 message and serializes it in fixed order: type, reserved byte, checksum, max
 * response delay, reserved word, then the IPv6 group address. The checksum helpers pack the
 * message into a big-endian buffer with the checksum zeroed, sum those bytes, then restore the
 * stored checksum, so generating a checksum never changes the object. The IPv6 overload also
 * passes the given IPv6 layer's source and destination addresses, the message length and protocol
 * 58 to the calculation.
 */
using System;
using System.Linq;
using Utilities;

namespace FrameLib
{
  public class FlLayerMldV1 : FlLayer
  {
    public FlMldV1Type Type { get; set; }
    public Byte Reserved0 { get; set; }
    public UInt16 Checksum { get; set; }
    public UInt16 MaxResponseDelay { get; set; }
    public UInt16 Reserved1 { get; set; }
    public Ipv6Address Group { get; set; }


    public FlLayerMldV1()
      : base()
    {
      // Default for newly built messages; Unpack overwrites it.
      MaxResponseDelay = 0x7FFF;
      Group = new Ipv6Address();
    }

    public FlLayerMldV1(IEndianBinaryReader b)
      : this()
    {
      Unpack(b);
    }

    public override void Pack(IEndianBinaryWriter b)
    {
      b.Write((byte)Type);
      b.Write(Reserved0);
      b.Write(Checksum);
      b.Write(MaxResponseDelay);
      b.Write(Reserved1);
      Group.Pack(b);
    }

    public override void Unpack(IEndianBinaryReader b)
    {
      Type = (FlMldV1Type)b.ReadByte();
      Reserved0 = b.ReadByte();
      Checksum = b.ReadUInt16();
      MaxResponseDelay = b.ReadUInt16();
      Reserved1 = b.ReadUInt16();
      Group.Unpack(b);
    }

    [Obsolete]
    public void FillDynamicFields()
    {
      Checksum = GenerateChecksum();
    }

    public void FillDynamicFields(FlLayerIpv6 ipLayer)
    {
      Checksum = GenerateChecksum(ipLayer);
    }

    [Obsolete]
    public UInt16 GenerateChecksum()
    {
      // Saved and zeroed because the checksum field must count as zero while summing. It is put
      // back before returning.
      UInt16 tempChksum = Checksum;
      Checksum = 0;
      System.IO.MemoryStream s = new System.IO.MemoryStream();
      EndianBinaryWriter b = new EndianBinaryWriter(s, Endianness.BigEndian);
      Pack(b);
      b.Close();
      // Sums only the packed message bytes, with no addresses from an enclosing layer.
      UInt16 ret = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(s.ToArray());
      Checksum = tempChksum;
      return ret;
    }

    public UInt16 GenerateChecksum(FlLayerIpv6 ipLayer)
    {
      UInt16 tempChksum = Checksum;
      Checksum = 0;
      System.IO.MemoryStream s = new System.IO.MemoryStream();
      EndianBinaryWriter b = new EndianBinaryWriter(s, Endianness.BigEndian);
      Pack(b);
      b.Close();
      // 58 is the ICMPv6 protocol number. It is passed along with both IPv6 addresses and this
      // layer's length.
      UInt16 ret = IpV6HeaderChecksum.Calculate(ipLayer.Header.Source, ipLayer.Header.Destination, (UInt16)GetLength(), 58, s.ToArray());
      Checksum = tempChksum;
      return ret;
    }
  }
}
