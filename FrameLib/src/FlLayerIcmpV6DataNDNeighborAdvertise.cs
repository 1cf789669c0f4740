/*
 * Neighbor advertisement body. After the common header come a 32-bit word whose top three bits are
 * the router, solicited and override flags, then the target address and any options. The flag
 * properties read and write single bits of that word, and GetLayerLength adds the fixed fields to
 * the total of the options.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataNDNeighborAdvertise : FlLayerIcmpV6DataNDBase
    {
        #region Class Declarations
        /// <summary>
        /// 4 bytes of flags plus the 16-byte target address.
        /// </summary>
        private const UInt16 FIELD_BYTES = 20;
        private UInt32 flags = 0x00;
        #endregion

        #region Class Properties
        public FlIcmpV6OnOff RouterFlag
        {
            // Bit 31 is 8 * 3 + 7. For flags 0x80000000 this getter yields 1, and the other two
            // flag getters yield 0.
            get { return (FlIcmpV6OnOff)((this.flags & 0x80000000) >> (8 * 3 + 7)); }
            // The setter clears the bit before ORing in the new value.
            set { this.flags = (flags & ~0x80000000u) | ((UInt32)value << (8 * 3 + 7)); }
        }

        public FlIcmpV6OnOff SolicitedFlag
        {
            get { return (FlIcmpV6OnOff)((this.flags & 0x40000000) >> (8 * 3 + 6)); }
            // Clears only bit 30, so the router and override bits and the low 29 bits keep their
            // values.
            set { this.flags = (flags & ~0x40000000u) | ((UInt32)value << (8 * 3 + 6)); }
        }

        public FlIcmpV6OnOff OverrideFlag
        {
            get { return (FlIcmpV6OnOff)((this.flags & 0x20000000) >> (8 * 3 + 5)); }
            set { this.flags = (flags & ~0x20000000u) | ((UInt32)value << (8 * 3 + 5)); }
        }

        public Ipv6Address TargetAddress { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV6DataNDNeighborAdvertise()
            : this(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, new Ipv6Address()) { }

        public FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff rFlag, FlIcmpV6OnOff sFlag,
            FlIcmpV6OnOff oFlag, Ipv6Address address)
            :base()
        {
            this.Type = FlIcmpV6MessageType.NeighborAdvertisement;
            this.RouterFlag = rFlag;
            this.SolicitedFlag = sFlag;
            this.OverrideFlag = oFlag;
            this.TargetAddress = address;
        }

        public FlLayerIcmpV6DataNDNeighborAdvertise(IEndianBinaryReader b) : this()
        {
            this.Unpack(b);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.flags);
            this.TargetAddress.Pack(b);
            this.PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.flags = b.ReadUInt32();
            this.TargetAddress = new Ipv6Address(b);
            // Options are read last, after the fixed 20 bytes, until UnpackOptions stops.
            this.UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        protected override UInt16 GetLayerLength()
        {
            UInt16 totalLength = 0;
            // That gives 4 + 20 = 24 bytes before options; with one 8-byte address option the
            // total is 32.
            totalLength += (UInt16)(this.baseLength + FIELD_BYTES);
            totalLength += this.GetOptionsLength();
            return totalLength;
        }
        #endregion
    }
}
