/*
 * Models an ICMPv6 router solicitation body: after the base fields it carries only a 32-bit
 * reserved word and then options, packed and unpacked in that order. GetLayerLength counts those
 * four bytes plus the options, so it must change along with any field added to Pack.
 */
namespace FrameLib
{
    using System;
    using Utilities;

    public class FlLayerIcmpV6DataNDRouterSolicit : FlLayerIcmpV6DataNDBase
    {
        public uint Reserved { get; set; }

        public FlLayerIcmpV6DataNDRouterSolicit()
        {
            this.Type = FlIcmpV6MessageType.RouterSolicitation;
        }

        public FlLayerIcmpV6DataNDRouterSolicit(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Reserved);
            this.PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.Reserved = b.ReadUInt32();
            this.UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        protected override ushort GetLayerLength()
        {
            ushort retVal = 0;
            // 0x4 is the size of Reserved as a uint; with no options the length is baseLength + 4.
            retVal += (ushort)(baseLength + 0x4);
            retVal += this.GetOptionsLength();
            return retVal;
        }
    }
}
