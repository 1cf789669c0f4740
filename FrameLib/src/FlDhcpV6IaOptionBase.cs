/*
 * Shared layout for IA options that carry an identifier and two timers. The body is IaId, T1 and
 * T2, each 32 bits, followed by nested options. FillDynamicFields lets the base refresh its own
 * state, then sets OptionLength to the fixed fields plus the nested options.
 */
using System;
using Utilities;

namespace FrameLib
{
    public abstract class FlDhcpV6IaOptionBase : FlDhcpV6ComplexOptionBase
    {
        /// <summary>
        /// 12 = three 4-byte fields: IaId, T1 and T2.
        /// </summary>
        protected const ushort FieldLength = 12;

        public UInt32 IaId { get; set; }

        public UInt32 T1 { get; set; }

        public UInt32 T2 { get; set; }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(IaId);
            b.Write(T1);
            b.Write(T2);
            PackOptions(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            IaId = b.ReadUInt32();
            T1 = b.ReadUInt32();
            T2 = b.ReadUInt32();
            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            base.FillDynamicFields();
            // For example, nested options totalling 28 bytes give 12 + 28 = 40.
            OptionLength = (UInt16)(FieldLength + GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }
    }
}
