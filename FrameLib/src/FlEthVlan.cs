/*
 * Holds a two-byte ethertype followed by a VLAN tag and writes or reads them in that order through
 * the endian writer and reader; the attribute marks the pair as four bytes. Unpack reads into the
 * existing Vlan object, so Vlan must not be null when reading.
 */
using System;
using Utilities;

namespace FrameLib
{
    [FixedByteLength(4)]
    public class FlEthVlan : IEndianPackable
    {
        public EthTypes Type { get; set; }

        public VlanTag Vlan { get; set; }


        public FlEthVlan()
            : this(EthTypes.VlanTag, new VlanTag())
        {

        }

        public FlEthVlan(EthTypes t, VlanTag v)
        {
            Type = t;
            Vlan = v;
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((UInt16)Type);
            Vlan.Pack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Type = (EthTypes)b.ReadUInt16();
            Vlan.Unpack(b);
        }

        public override string ToString()
        {
            // The ethertype prints as unpadded uppercase hex, e.g. 0x0800 prints as 0x800 and
            // 0x8100 as 0x8100.
            return string.Format("Ethertype 0x{0} {1}", ((UInt16)Type).ToString("X"), Vlan);
        }

        public override bool Equals(object obj)
        {
            FlEthVlan f = obj as FlEthVlan;
            // Two objects are equal when their ethertypes match and their tags compare equal.
            return f != null && f.Type == Type && f.Vlan.Equals(Vlan);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
