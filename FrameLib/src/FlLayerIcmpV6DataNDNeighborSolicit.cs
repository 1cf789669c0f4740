/*
 * Neighbor solicitation body: a reserved 32-bit word and the target address follow the common
 * header, then any options. Packing and unpacking keep that order, and GetLayerLength adds the
 * options' total to the fixed 24 bytes for the pseudo-header.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataNDNeighborSolicit : FlLayerIcmpV6DataNDBase
    {
        #region Class Properties
        public Ipv6Address TargetAddress {get;set;}
        /// <summary>
        /// Written and read as it stands; the constructors leave it at 0.
        /// </summary>
        public uint Reserved {get;set;}
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV6DataNDNeighborSolicit() : this(new Ipv6Address()) { }

        public FlLayerIcmpV6DataNDNeighborSolicit(Ipv6Address newTarget)
            : base()
        {
            this.Type = FlIcmpV6MessageType.NeighborSolicitation;
            this.TargetAddress = newTarget;
        }

        public FlLayerIcmpV6DataNDNeighborSolicit(IEndianBinaryReader b) : this()
        {
            this.Unpack(b);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Reserved);
            this.TargetAddress.Pack(b);
            this.PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.Reserved = b.ReadUInt32();
            this.TargetAddress = new Ipv6Address(b);
            this.UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        protected override UInt16 GetLayerLength()
        {
            UInt16 totalLength = 0;
            // 4 header bytes, 4 reserved bytes and 16 address bytes. With no options the length is
            // 24; with one 8-byte option it is 32.
            totalLength += (UInt16)(this.baseLength + 4 + 16);
            totalLength += this.GetOptionsLength();
            return totalLength;
        }
        #endregion
    }
}
