/*
 * Models the vendor class option: a 32-bit enterprise number followed by opaque vendor data. The
 * VendorData setter keeps OptionLength at 4 plus the data length, so FillDynamicFields is empty.
 * Unpack checks that the 4-byte number fits, then takes the remaining bytes as data.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6VendorClassOption : FlDhcpV6OptionBase
    {
        /// <summary>
        /// The 4 bytes of EnterpriseNumber.
        /// </summary>
        private const ushort FieldLength = 4;

        public UInt32 EnterpriseNumber { get; set; }

        private byte[] vendorData;
        public byte[] VendorData {
            get
            {
                return vendorData;
            }

            // For example, 10 data bytes give an OptionLength of 14; assigning null throws when
            // Length is read.
            set
            {
                vendorData = value;
                OptionLength = (ushort)(FieldLength + vendorData.Length);
            }
        } 

        public FlDhcpV6VendorClassOption()
        {
            OptionCode = FlDhcpV6OptCodes.VendorClass;
            vendorData = new byte[0];
        }

        public FlDhcpV6VendorClassOption(UInt32 eNumber, byte[] info)
            : this()
        {
            EnterpriseNumber = eNumber;
            VendorData = info;
        }

        /// <summary>
        /// This constructor does not chain to this(), so the code and the data come only from
        /// Unpack.
        /// </summary>
        public FlDhcpV6VendorClassOption(IEndianBinaryReader b) 
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(EnterpriseNumber);
            b.Write(vendorData);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            if (OptionLength < FieldLength)
            {
                throw new InvalidOperationException("Option length is short so we cannot unpack ( < 4 bytes )");
            }
            EnterpriseNumber = b.ReadUInt32();
            // For example, a length of 12 leaves 8 bytes of vendor data.
            vendorData = b.ReadBytes(OptionLength - FieldLength);
        }

        public override void FillDynamicFields() { }
    }
}
