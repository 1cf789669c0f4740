using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Raw option carried as opaque bytes.
    /// </summary>
    public class FlDhcpV6Option254 : FlDhcpV6OptionBase
    {
        public byte[] OptionValue { get; set; }

        public FlDhcpV6Option254()
        {
            OptionCode = FlDhcpV6OptCodes.Option254;
            // The default body is 12 zero bytes, but the length stays 0 until set, so the two can
            // disagree until Pack or Unpack runs.
            OptionValue = new byte[12];
        }

        public FlDhcpV6Option254(byte[] linkMacStr)
        {
            OptionCode = FlDhcpV6OptCodes.Option254;
            OptionLength = (ushort)linkMacStr.Length;
            OptionValue = linkMacStr;
        }

        public FlDhcpV6Option254(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            OptionLength = (ushort)OptionValue.Length;
            base.Pack(b);
            b.Write(OptionValue);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The body is taken as the declared length, replacing the default 12 bytes.
            OptionValue = b.ReadBytes(OptionLength);
        }

        public override void FillDynamicFields() { }
    }
}
