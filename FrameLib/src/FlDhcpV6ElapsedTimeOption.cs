/*
 * Models the elapsed-time option, whose body is one 16-bit value. The constructor fixes
 * OptionLength at 2, so FillDynamicFields has nothing to recompute. Pack and Unpack handle the
 * header first and then the value.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6ElapsedTimeOption : FlDhcpV6OptionBase
    {
        public UInt16 ElapsedTime { get; set; }

        public FlDhcpV6ElapsedTimeOption()
            : this(0) { }

        public FlDhcpV6ElapsedTimeOption(UInt16 eTime)
        {
            OptionCode = FlDhcpV6OptCodes.ElapsedTime;
            OptionLength = 2;
            ElapsedTime = eTime;
        }

        /// <summary>
        /// this() sets the code and length first; Unpack then replaces both with what the stream
        /// holds.
        /// </summary>
        public FlDhcpV6ElapsedTimeOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(ElapsedTime);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            ElapsedTime = b.ReadUInt16();
        }

        public override void FillDynamicFields() { }
    }
}
