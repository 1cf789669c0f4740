/*
 * Models an IA_TA option, whose fixed body is a single 32-bit identifier followed by nested
 * options. Pack and Unpack mirror each other. FillDynamicFields lets the base refresh first, then
 * sets OptionLength to 4 plus the length of the nested options.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaTaOption : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// Just the 4-byte IaId; unlike IA_NA and IA_PD, there are no timers.
        /// </summary>
        private const ushort FieldLength = 4;

        public UInt32 IaId { get; set; }

        public FlDhcpV6IaTaOption()
            : this(0) { }

        public FlDhcpV6IaTaOption(UInt32 newId)
        {
            OptionCode = FlDhcpV6OptCodes.IaTa;
            IaId = newId;
        }

        public FlDhcpV6IaTaOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(IaId);
            PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            IaId = b.ReadUInt32();
            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            base.FillDynamicFields();
            // For example, one nested address option taking 28 bytes gives 4 + 28 = 32.
            OptionLength = (UInt16)(FieldLength + GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }
    }
}
