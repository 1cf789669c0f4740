/*
 * Wraps a complete DHCPv6 message, either a client/server message or a relay message, inside an
 * option. Unpack peeks at the message-type byte to choose the layer class, and each layer's
 * UnpackAsOption is bounded by OptionLength. FillDynamicFields first refreshes the inner layer,
 * then copies its length. Constructors do not set OptionLength, so FillDynamicFields must run
 * before Pack.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6RelayMessageOption : FlDhcpV6OptionBase
    {
        public FlLayer Message { get; set; }

        public FlDhcpV6RelayMessageOption()
            : this((FlLayer)null) { }

        public FlDhcpV6RelayMessageOption(FlLayer msgLayer)
        {
            OptionCode = FlDhcpV6OptCodes.RelayMessage;
            Message = msgLayer;
        }

        public FlDhcpV6RelayMessageOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Message is null after the default constructor, and Pack then throws when it reaches
        /// Message.Pack.
        /// </summary>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            Message.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // The first body byte is read only to classify the message.
            FlDhcpV6MessageTypes msgType = (FlDhcpV6MessageTypes)b.ReadByte();
            // Rewinds that byte so the chosen layer's UnpackAsOption reads the message from its
            // first byte; the stream must support seeking.
            b.BaseStream.Position -= 1;


            switch (msgType)
            {
                case FlDhcpV6MessageTypes.Solicit:
                case FlDhcpV6MessageTypes.Advertise:
                case FlDhcpV6MessageTypes.Request:
                case FlDhcpV6MessageTypes.Confirm:
                case FlDhcpV6MessageTypes.Renew:
                case FlDhcpV6MessageTypes.Rebind:
                case FlDhcpV6MessageTypes.Reply:
                case FlDhcpV6MessageTypes.Release:
                case FlDhcpV6MessageTypes.Decline:
                case FlDhcpV6MessageTypes.Reconfigure:
                case FlDhcpV6MessageTypes.InformationRequest:
                    Message = new FlLayerDhcpV6();
                    ((FlLayerDhcpV6)Message).UnpackAsOption(b, OptionLength);
                    break;
                case FlDhcpV6MessageTypes.Relay:
                case FlDhcpV6MessageTypes.RelayReply:
                    Message = new FlLayerDhcpV6RelayAgent();
                    ((FlLayerDhcpV6RelayAgent)Message).UnpackAsOption(b, OptionLength);
                    // Any other type byte leaves Message unchanged, which is null after this(),
                    // and leaves the body unread.
                    break;
            }
        }

        public override void FillDynamicFields()
        {

            // The inner layer is filled before its length is taken, so changes nested inside it
            // are counted; any other FlLayer type leaves OptionLength untouched.
            if (Message is FlLayerDhcpV6)
            {
                ((FlLayerDhcpV6)Message).FillDynamicFields();
                OptionLength = (UInt16)((FlLayerDhcpV6)Message).GetLength();
            }
            else if (Message is FlLayerDhcpV6RelayAgent)
            {
                ((FlLayerDhcpV6RelayAgent)Message).FillDynamicFields();
                OptionLength = (UInt16)((FlLayerDhcpV6RelayAgent)Message).GetLength();
            }
        }
    }
}
