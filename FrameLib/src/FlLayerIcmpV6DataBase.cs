/*
 * Base for ICMPv6 message bodies. It reads and writes the type, code and checksum header, chooses
 * the subclass when unpacking, and builds the IPv6 pseudo-header that checksums start from.
 * Subclasses supply their size through GetLayerLength, which feeds that pseudo-header, along with
 * their own checksum and dynamic field logic. Neighbor discovery subclasses use IsNdOption to
 * decide whether the next bytes start an option.
 */
using System;
using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("ICMPv6 Data", new[] { typeof(FlLayerIcmpV6DataEchoReply),
                                                    typeof(FlLayerIcmpV6DataEchoRequest),
                                                    typeof(FlLayerIcmpV6DataNDNeighborAdvertise),
                                                    typeof(FlLayerIcmpV6DataNDNeighborSolicit),
                                                    typeof(FlLayerIcmpV6DataNDRouterAdvertise),
                                                    typeof(FlLayerIcmpV6DataNDRouterSolicit) })]
    public abstract class FlLayerIcmpV6DataBase
    {
        #region Class Properties
        public FlIcmpV6MessageType Type { get; set; }
        public byte Code { get; set; }
        public UInt16 Checksum { get; set; }
        #endregion

        #region Class Public Methods
        public abstract void FillDynamicFields(FlLayerIpv6 ipv6);
        public abstract UInt16 CalculateChecksum(FlLayerIpv6 ipv6);
        protected abstract UInt16 GetLayerLength();
        #endregion

        #region Class Static Methods
        public static FlLayerIcmpV6DataBase UnpackData(IEndianBinaryReader b, FlLayerIpv6 ipv6)
        {
            FlIcmpV6MessageType type = (FlIcmpV6MessageType)b.ReadByte();
            // Rewinds one byte so the chosen subclass reads the type again as part of its header.
            // Echo messages also get the IPv6 layer because their payload size comes from its
            // payload length.
            b.BaseStream.Position -= 1;
            switch (type)
            {
                case FlIcmpV6MessageType.EchoRequest:
                    return new FlLayerIcmpV6DataEchoRequest(b, ipv6);
                case FlIcmpV6MessageType.EchoReply:
                    return new FlLayerIcmpV6DataEchoReply(b, ipv6);
                case FlIcmpV6MessageType.NeighborSolicitation:
                    return new FlLayerIcmpV6DataNDNeighborSolicit(b);
                case FlIcmpV6MessageType.NeighborAdvertisement:
                    return new FlLayerIcmpV6DataNDNeighborAdvertise(b);
                case FlIcmpV6MessageType.RouterSolicitation:
                    return new FlLayerIcmpV6DataNDRouterSolicit(b);
                case FlIcmpV6MessageType.RouterAdvertisement:
                    return new FlLayerIcmpV6DataNDRouterAdvertise(b);
                default:
                    // Unlisted types throw, so a frame with any other ICMPv6 message type cannot
                    // be unpacked.
                    throw new ApplicationException("Unknown ICMPv6 message type " + type.ToString());
            }
        }
        #endregion

        #region Class Methods
        public virtual void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)(this.Type));
            b.Write(this.Code);
            b.Write(this.Checksum);
        }

        public virtual void Unpack(IEndianBinaryReader b)
        {
            this.Type = (FlIcmpV6MessageType)b.ReadByte();
            this.Code = b.ReadByte();
            this.Checksum = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        // Layout: a 16-byte source and a 16-byte destination. Next comes a 4-byte length made of
        // two zero bytes and the 16-bit GetLayerLength value, then three zero bytes and the next
        // header byte, 40 bytes in all.
        protected void PackPseudoHeader(FlLayerIpv6 ipv6, IEndianBinaryWriter b)
        {
            FlIpv6Header header = ipv6.Header;
            header.Source.Pack(b);
            header.Destination.Pack(b);
            b.Write(new byte[] { 0x00, 0x00 });
            b.Write(GetLayerLength());
            b.Write(new byte[] { 0x00, 0x00, 0x00 });
            b.Write((byte)FlNextHeader.IcmpV6);
        }

        // Returns true for the five listed option types and false for any other byte value.
        // Options parsing treats false as the end of the options.
        protected bool IsNdOption(FlIcmpV6NdOptionType type)
        {
            bool isOption = false;
            switch (type)
            {
                case FlIcmpV6NdOptionType.SourceLinkLayerAddr:
                case FlIcmpV6NdOptionType.TargetLinkLayerAddr:
                case FlIcmpV6NdOptionType.PrefixInfo:
                case FlIcmpV6NdOptionType.RedirectHeader:
                case FlIcmpV6NdOptionType.MTU:
                    isOption = true;
                    break;
                default:
                    break;
            }
            return isOption;
        }
        #endregion

        // The 4 bytes of type, code and checksum, which each GetLayerLength adds first.
        protected UInt16 baseLength = 4;
    }
}
