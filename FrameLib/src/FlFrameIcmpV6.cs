/*
 * Leaf frame wrapping an ICMPv6 layer; both unpacking and dynamic-field filling need the enclosing
 * IPv6 header.
 */
using Utilities;

namespace FrameLib
{
    public class FlFrameIcmpV6 : FlFrameBase
    {
       public FlLayerIcmpV6 IcmpV6
       {
           get { return layer as FlLayerIcmpV6; }
           set { layer = value; }
       }

        public FlFrameIcmpV6() 
        {
            IcmpV6 = new FlLayerIcmpV6();
        }

        public FlFrameIcmpV6(FlLayerIcmpV6 icmpV6) { layer = icmpV6;}
        public FlFrameIcmpV6(IEndianBinaryReader b, FlLayerIpv6 ipv6) : this() { Unpack(b, ipv6);}
      
        public override string ToString() { return IcmpV6.ToString(); }

        /// <summary>
        /// Parent must be an FlFrameIpv6: any other parent type throws InvalidCastException, and a
        /// frame never attached as a payload has a null Parent, so reading Ipv6 throws
        /// NullReferenceException.
        /// </summary>
        public override void FillDynamicFields()
        {
            IcmpV6.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6);
        }

        /// <summary>
        /// Lets callers compute the checksum against any IPv6 header they supply, not only the
        /// parent frame's.
        /// </summary>
        public ushort CalculateChecksum(FlLayerIpv6 ipv6)
        {
            return IcmpV6.CalculateChecksum(ipv6);
        }
        internal override void Pack(IEndianBinaryWriter b) { IcmpV6.Pack(b); }

        /// <summary>
        /// Always throws; use the overload taking the IPv6 layer, as the reader constructor does.
        /// </summary>
        internal override void Unpack(IEndianBinaryReader b)
        {
            throw new System.ApplicationException("Cannot use because we require specific context information to unpack");
        }

        internal void Unpack(IEndianBinaryReader b, FlLayerIpv6 ipv6) { IcmpV6.Unpack(b, ipv6); }        
    }
}
