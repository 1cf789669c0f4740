/*
 * Target link-layer address option. It has the same one-unit layout as the source option and
 * differs only in the type it sets. When built from a reader, the unpacked header and address
 * replace the constructor's defaults.
 */
using Utilities;

namespace FrameLib
{
    public class FlIcmpV6NdTargetAddressOption : FlIcmpV6NdAddressOptionBase
    {
        #region Class Constructors/Destructors
        public FlIcmpV6NdTargetAddressOption()
            : this(new MacAddress()) { }

        public FlIcmpV6NdTargetAddressOption(MacAddress srcAddr)
            : base()
        {
            this.Address = srcAddr;
            this.Type = FlIcmpV6NdOptionType.TargetLinkLayerAddr;
            this.Length = 1;
        }

        public FlIcmpV6NdTargetAddressOption(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }
        #endregion
    }
}
