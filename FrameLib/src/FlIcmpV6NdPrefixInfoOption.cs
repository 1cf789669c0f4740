/*
 * Models the prefix information option. It holds a prefix length, a flag byte whose top two bits
 * appear as two on/off properties, two lifetimes, a reserved word and an IPv6 prefix, all written
 * after the common option header in that fixed order. The constructor sets Length to 4 units,
 * which matches the 32 bytes that GetLengthInBytes reports.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlIcmpV6NdPrefixInfoOption : FlIcmpV6NdOptionBase
    {
        #region Class Declarations
        /// <summary>
        /// One byte holds both flags: bit 7 for OnLinkFlag and bit 6 for AutonomousConfigFlag. The
        /// other six bits are kept as read and written back unchanged.
        /// </summary>
        private byte flags = 0x00;
        #endregion

        #region Class Properties
        public byte PrefixLength { get; set; }

        public FlIcmpV6OnOff OnLinkFlag
        {
            // For flags 0xC0, (0xC0 & 0x80) >> 7 gives 1; for 0x40 it gives 0.
            get { return (FlIcmpV6OnOff)((this.flags & 0x80) >> 7); }
            // The flag setters clear the bit, then set it from the value.
            set { this.flags = (byte)((this.flags & 0x7F) | (((byte)value) << 7)); }
        }

        public FlIcmpV6OnOff AutonomousConfigFlag
        {
            get { return (FlIcmpV6OnOff)((this.flags & 0x40) >> 6); }
            // Masking with 0xBF clears only bit 6, so the on-link bit and the other bits survive
            // the update.
            set { this.flags = (byte)((this.flags & 0xBF) | (((byte)value) << 6)); }
        }

        public uint ValidLifetime { get; set; }
        public uint PreferredLifetime { get; set; }
        public uint Reserved { get; set; }
        public Ipv6Address Prefix { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlIcmpV6NdPrefixInfoOption()
            : this(0, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, 0, 0, new Ipv6Address()) { }

        public FlIcmpV6NdPrefixInfoOption(byte length, FlIcmpV6OnOff lFlag, FlIcmpV6OnOff aFlag,
            uint vLife, uint pLife, Ipv6Address newPrefix)
            : base()
        {
            this.Type = FlIcmpV6NdOptionType.PrefixInfo;
            this.Length = 4;
            this.PrefixLength = length;
            this.OnLinkFlag = lFlag;
            this.AutonomousConfigFlag = aFlag;
            this.ValidLifetime = vLife;
            this.PreferredLifetime = pLife;
            this.Prefix = newPrefix;
        }

        public FlIcmpV6NdPrefixInfoOption(IEndianBinaryReader b) : this()
        {
            this.Unpack(b);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.PrefixLength);
            b.Write(this.flags);
            b.Write(this.ValidLifetime);
            b.Write(this.PreferredLifetime);
            b.Write(this.Reserved);
            this.Prefix.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.PrefixLength = b.ReadByte();
            this.flags = (byte)b.ReadByte();
            this.ValidLifetime = b.ReadUInt32();
            this.PreferredLifetime = b.ReadUInt32();
            this.Reserved = b.ReadUInt32();
            this.Prefix = new Ipv6Address(b);
        }

        public override UInt16 GetLengthInBytes()
        {
            // Fixed at 32 bytes: 2 header bytes, the prefix length and flag bytes, three 4-byte
            // words and a 16-byte prefix, which equals Length 4 × 8.
            return 1 * 8 * 4;
        }
        #endregion
    }
}
