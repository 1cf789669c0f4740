/*
 * Models the vendor-specific option: a 32-bit enterprise number followed by a byte list of vendor
 * data. FillDynamicFields sets the length to 4 plus the data count and is called by the
 * constructor; after editing OptionData, call it again before Pack. Unpack requires at least 4
 * bytes.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6VendorSpecificOption : FlDhcpV6OptionBase
    {
        public UInt32 EnterpriseNumber { get; set; }
        public List<byte> OptionData { get; private set; }

        public FlDhcpV6VendorSpecificOption()
            : this(0, new byte[0]) {}

        public FlDhcpV6VendorSpecificOption(UInt32 enterpriseNumber, byte[] optionData)
        {
            OptionCode = FlDhcpV6OptCodes.VendorOptions;
            EnterpriseNumber = enterpriseNumber;
            OptionData = new List<byte>();
            OptionData.AddRange(optionData);
            FillDynamicFields();
        }

        public FlDhcpV6VendorSpecificOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(EnterpriseNumber);
            b.Write(OptionData.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            // Clearing before reading keeps a repeated Unpack from appending to earlier data.
            OptionData.Clear();
            base.Unpack(b);
            if ( OptionLength < 4)
            {
                throw new InvalidOperationException("Option length is short so we cannot unpack ( < 4 bytes )");
            }
            EnterpriseNumber = b.ReadUInt32();
            // For example, a length of 10 yields 6 bytes of option data.
            OptionData.AddRange(b.ReadBytes(OptionLength-4));
        }

        public override void FillDynamicFields()
        {
            // The 4 covers EnterpriseNumber, which is always written ahead of the data.
            OptionLength = (UInt16)(4 + OptionData.Count);
        }

    }
}
