/*
 * Models the preference option, whose body is a single byte. The constructor fixes OptionLength at
 * 1, so FillDynamicFields does nothing. Pack and Unpack handle the header and then that byte.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6PreferenceOption : FlDhcpV6OptionBase
    {
        public byte Preference { get; set; }

        public FlDhcpV6PreferenceOption()
            : this(0) { }

        public FlDhcpV6PreferenceOption(byte newPref)
        {
            OptionCode = FlDhcpV6OptCodes.Preference;
            // The length stays 1 regardless of the preference value.
            OptionLength = 1;
            Preference = newPref;
        }

        public FlDhcpV6PreferenceOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(Preference);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            Preference = b.ReadByte();
        }

        public override void FillDynamicFields() { }
    }
}
