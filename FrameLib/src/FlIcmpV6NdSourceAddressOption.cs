/*
 * Source link-layer address option. The constructor fixes the type and a Length of one 8-byte unit
 * and replaces the base's default address with the given one. The reader constructor then
 * overwrites all of these from the stream.
 */
using Utilities;

namespace FrameLib
{
    public class FlIcmpV6NdSourceAddressOption : FlIcmpV6NdAddressOptionBase
    {
        #region Class Constructors/Destructors
        public FlIcmpV6NdSourceAddressOption()
            : this(new MacAddress()) { }

        public FlIcmpV6NdSourceAddressOption(MacAddress srcAddr)
            : base()
        {
            this.Type = FlIcmpV6NdOptionType.SourceLinkLayerAddr;
            this.Length = 1;
            this.Address = srcAddr;
        }

        public FlIcmpV6NdSourceAddressOption(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }
        #endregion
    }
}
