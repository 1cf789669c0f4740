/*
 * Shared base for options whose body is a single DUID. Pack writes the option header and then the
 * DUID. Unpack reads the header and lets FlDhcpV6DuidBase.UnpackDuid choose the concrete DUID
 * class. FillDynamicFields copies the DUID's length into OptionLength.
 */
using Utilities;

namespace FrameLib
{
    public abstract class FlDhcpV6DuidOptionBase : FlDhcpV6OptionBase
    {
        public FlDhcpV6DuidBase Duid { get; set; }

        public FlDhcpV6DuidOptionBase()
        {
            Duid = new FlDhcpV6DuidLLAddress(new MacAddress());
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            Duid.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            Duid = FlDhcpV6DuidBase.UnpackDuid(b);
        }

        public override void FillDynamicFields()
        {
            OptionLength = Duid.DuidLength;
        }
    }
}
