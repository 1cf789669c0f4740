/*
 * Models an IA address option: a 16-byte IPv6 address and two 32-bit lifetimes, followed by nested
 * options handled by the complex-option base. The constructors never set OptionLength, so
 * FillDynamicFields has to run before Pack to get the header right.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaAddressOption : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// 24 = 16 address bytes + 4 for PreferredLifetime + 4 for ValidLifetime.
        /// </summary>
        private const ushort FieldLength = 24;

        public Ipv6Address Address { get; set; }

        public UInt32 PreferredLifetime { get; set; }

        public UInt32 ValidLifetime { get; set; }

        public FlDhcpV6IaAddressOption()
            : this(new Ipv6Address(), 0, 0) { }

        public FlDhcpV6IaAddressOption(Ipv6Address newAddr, UInt32 prefLife, UInt32 validLife)
        {
            OptionCode = FlDhcpV6OptCodes.IaAddress;
            // A null address is swapped for the unspecified address, so Pack always has an address
            // to write.
            if (newAddr == null)
            {
                Address = Ipv6Address.Factory.Unspecified;
            }
            else
            {
                Address = newAddr;
            }
            PreferredLifetime = prefLife;
            ValidLifetime = validLife;
        }

        public FlDhcpV6IaAddressOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            Address.Pack(b);
            b.Write(PreferredLifetime);
            b.Write(ValidLifetime);

            // Nested options come after the fixed 24 bytes, which is the layout UnpackOptions
            // expects on the way back in.
            PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            Address = new Ipv6Address(b);
            PreferredLifetime = b.ReadUInt32();
            ValidLifetime = b.ReadUInt32();
            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            // For example, with one nested option taking 6 bytes, OptionLength becomes 24 + 6 =
            // 30.
            OptionLength = (UInt16)(FieldLength + GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }
    }
}
