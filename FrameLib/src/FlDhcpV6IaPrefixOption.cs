/*
 * Models an IA prefix option holding two lifetimes, a prefix length and an IPv6 prefix, followed
 * by nested options. On the wire, the lifetimes and prefix length come before the prefix, which is
 * the reverse of FlDhcpV6IaAddressOption, where the address comes first. OptionLength is only set
 * by FillDynamicFields, which must run before Pack.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaPrefixOption : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// 25 = 4 + 4 for the lifetimes, 1 for PrefixLength, and 16 for the prefix.
        /// </summary>
        private const ushort FieldLength = 25;

        public UInt32 PreferredLifetime { get; set; }

        public UInt32 ValidLifetime { get; set; }

        public byte PrefixLength { get; set; }

        public Ipv6Address Prefix { get; set; }

        public FlDhcpV6IaPrefixOption()
            : this(new Ipv6Address(), 0, 0, 0) { }

        public FlDhcpV6IaPrefixOption(Ipv6Address newPrefix, UInt32 prefLife, UInt32 validLife,byte length)
        {
            OptionCode = FlDhcpV6OptCodes.IaPrefix;
            PreferredLifetime = prefLife;
            ValidLifetime = validLife;
            PrefixLength = length;

            // A null prefix becomes the unspecified address so that Pack has something to write.
            if (newPrefix == null)
            {
                Prefix = Ipv6Address.Factory.Unspecified;
            }
            else
            {
                Prefix = newPrefix;
            }

        }

        public FlDhcpV6IaPrefixOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);

            b.Write(PreferredLifetime);
            b.Write(ValidLifetime);
            b.Write(PrefixLength);
            Prefix.Pack(b);

            PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);

            PreferredLifetime = b.ReadUInt32();
            ValidLifetime = b.ReadUInt32();
            PrefixLength = b.ReadByte();
            // The prefix is read after PrefixLength, matching the order Pack uses; swapping either
            // side would misalign every later field.
            Prefix = new Ipv6Address(b);

            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            // With no nested options the result is exactly 25.
            OptionLength = (UInt16)(FieldLength + GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }
    }
}
