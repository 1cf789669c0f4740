/*
 * Leaf frame wrapping an ICMPv4 layer whose unpacking needs the enclosing IPv4 header, so only the
 * two-argument Unpack can be used.
 */
namespace FrameLib
{
    using Utilities;

    public class FlFrameIcmpV4 : FlFrameBase
    {
        public FlLayerIcmpV4 IcmpV4
        {
            get { return layer as FlLayerIcmpV4; }
            set { layer = value; }
        }

        public FlFrameIcmpV4()
        {
            IcmpV4 = new FlLayerIcmpV4();
        }
        
        public FlFrameIcmpV4(FlLayerIcmpV4 icmpV4) { layer = icmpV4; }
        /// <summary>
        /// FlFrameIpv4 passes the header it just parsed, and that header is handed on to the ICMPv4
        /// layer's Unpack.
        /// </summary>
        public FlFrameIcmpV4(IEndianBinaryReader b, FlLayerIpv4 ipv4) : this() { Unpack(b, ipv4); }

        public override string ToString() {return IcmpV4.ToString();}
   
        public override void FillDynamicFields() { IcmpV4.FillDynamicFields(); }
      
        internal override void Pack(IEndianBinaryWriter b) { IcmpV4.Pack(b); }

        /// <summary>
        /// Always throws, because the layer cannot be read without the IPv4 header; callers must
        /// use the overload below.
        /// </summary>
        internal override void Unpack(IEndianBinaryReader b)
        {
            throw new System.ApplicationException("Cannot use because we require specific context information to unpack");
        }

        internal void Unpack(IEndianBinaryReader b, FlLayerIpv4 ipv4) { IcmpV4.Unpack(b, ipv4);}        
    }
}
