/*
 * Models the reconfigure message option, whose body is one byte holding the message type.
 * OptionLength is fixed at 1. Pack and Unpack convert between the enum and that single byte.
 */
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6ReconfigureMessageOption : FlDhcpV6OptionBase
    {
        public ReconfigureMessageOptionType MessageType { get; set; }

        /// <summary>
        /// The default message type is whatever the enum value 0 stands for.
        /// </summary>
        public FlDhcpV6ReconfigureMessageOption()
            : this((ReconfigureMessageOptionType)0) { }

        public FlDhcpV6ReconfigureMessageOption(ReconfigureMessageOptionType messageType)
        {
            OptionCode = FlDhcpV6OptCodes.ReconfigureMsg;
            OptionLength = 1;
            MessageType = messageType;
        }

        public FlDhcpV6ReconfigureMessageOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            // The value is cast down to one byte to match the fixed OptionLength of 1.
            b.Write((byte)MessageType);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            MessageType = (ReconfigureMessageOptionType)b.ReadByte();
        }

        public override void FillDynamicFields() { }
    }
}
