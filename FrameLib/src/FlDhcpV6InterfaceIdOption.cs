/*
 * Carries an opaque interface identifier as raw bytes. The InterfaceId setter keeps OptionLength
 * equal to the byte count, so FillDynamicFields is empty.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6InterfaceIdOption : FlDhcpV6OptionBase
    {
        private byte[] idBytes;
        /// <summary>
        /// Every assignment recomputes OptionLength, and assigning null throws when Length is read.
        /// </summary>
        public byte[] InterfaceId 
        { 
            get
            {
                return idBytes;
            }

            set
            {
                idBytes = value;
                OptionLength = (UInt16)idBytes.Length;
            }
        }

        public FlDhcpV6InterfaceIdOption()
            : this(new byte[0]) { }

        public FlDhcpV6InterfaceIdOption(byte[] newId)
        {
            OptionCode = FlDhcpV6OptCodes.InterfaceId;
            InterfaceId = newId;
        }

        public FlDhcpV6InterfaceIdOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(idBytes);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Reads exactly OptionLength bytes, then goes through the setter so the length matches
            // the array actually returned.
            InterfaceId = b.ReadBytes(OptionLength);
        }

        public override void FillDynamicFields() { }
    }
}
