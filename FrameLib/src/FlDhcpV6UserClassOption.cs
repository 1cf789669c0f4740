/*
 * Models the user class option as a raw byte list. OptionLength is the byte count, set by
 * FillDynamicFields, which the constructor calls; later edits to UserClassData need another
 * FillDynamicFields call before Pack.
 */
using System;
using System.Collections.Generic;
using Utilities;


namespace FrameLib
{
    public class FlDhcpV6UserClassOption : FlDhcpV6OptionBase
    {
        public List<byte> UserClassData { get; private set; }

        public FlDhcpV6UserClassOption()
            : this(new byte[0]) {  }

        public FlDhcpV6UserClassOption(byte[] userClassData)
        {
            OptionCode = FlDhcpV6OptCodes.UserClass;
            UserClassData = new List<byte>();
            UserClassData.AddRange(userClassData);
            FillDynamicFields();
        }

        public FlDhcpV6UserClassOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(UserClassData.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            // Clearing first means a second Unpack replaces the data rather than appending to it.
            UserClassData.Clear();
            base.Unpack(b);
            // Reads exactly OptionLength bytes as the whole body.
            UserClassData.AddRange(b.ReadBytes(OptionLength));
        }

        public override void FillDynamicFields()
        {
            OptionLength = (UInt16)UserClassData.Count;
        }
    }
}
