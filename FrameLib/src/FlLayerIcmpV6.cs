/*
 * Holds one ICMPv6 message body and passes packing, dynamic field filling and checksum calculation
 * to it. In each case the IPv6 layer supplies the addresses and payload length. A new layer starts
 * with an echo reply body. Only the Unpack overload that takes FlLayerIpv6 works; the
 * single-argument one throws.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6 : FlLayer
    {
        #region Class Properties
        public FlLayerIcmpV6DataBase Data { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV6()
        {
            this.Data = new FlLayerIcmpV6DataEchoReply();
        }

        public FlLayerIcmpV6(IEndianBinaryReader b, FlLayerIpv6 ipv6)
        {
            this.Unpack(b, ipv6);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            this.Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            throw new ApplicationException("Cannot use because we require specific context information to unpack");
        }

        public void Unpack(IEndianBinaryReader b, FlLayerIpv6 ipv6)
        {
            this.Data = FlLayerIcmpV6DataBase.UnpackData(b, ipv6);
        }

        public void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            this.Data.FillDynamicFields(ipv6);
        }

        public UInt16 CalculateChecksum(FlLayerIpv6 ipv6)
        {
            return this.Data.CalculateChecksum(ipv6);
        }
        #endregion
    }
}
