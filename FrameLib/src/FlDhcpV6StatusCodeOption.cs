/*
 * Models the status code option: a 16-bit code followed by an optional UTF-8 message. The message
 * is stored as bytes, so OptionLength is 2 plus the encoded length. It is updated by the text
 * constructor and the StatusMessage setter, which is why FillDynamicFields is empty. Unpack
 * rejects lengths under 2 and treats the rest as the message.
 */
using System;
using System.Text;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6StatusCodeOption : FlDhcpV6OptionBase
    {
        private const ushort FieldLength = 2;

        public FlDhcpV6StatusCodes StatusCode { get; set; }

        /// <summary>
        /// The getter decodes the stored bytes as UTF-8. The setter re-encodes the text and updates
        /// OptionLength: for example, "Success" is 7 bytes, giving 9, and "é" is 2 bytes, giving 4.
        /// Setting null throws on ToCharArray.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                char[] chars = new char[System.Text.Encoding.UTF8.GetCharCount(message)];
                Decoder utf8Decoder = System.Text.Encoding.UTF8.GetDecoder();
                utf8Decoder.GetChars(message, 0, message.Length, chars,0);
                return new string(chars);
            }
            set
            {
                message = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
                OptionLength = (ushort)(FieldLength + message.Length);
            }
        }

        public FlDhcpV6StatusCodes Code { get; set; }
        /// <summary>
        /// The initializer runs before any constructor body, so message starts as an empty array
        /// rather than null.
        /// </summary>
        private byte[] message = new byte[0];

        public FlDhcpV6StatusCodeOption()
            : this(FlDhcpV6StatusCodes.UnspecFailure,"") { }

        public FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes aCode, string text)
        {
            OptionCode = FlDhcpV6OptCodes.StatusCode;

            Code = aCode;

            // Null or empty text leaves message empty and the length at just the 2-byte code.
            if ( text != null && text != "" )
            {
                message = System.Text.Encoding.UTF8.GetBytes(text.ToCharArray());
                OptionLength = (ushort)(FieldLength + message.Length);
            }
            else
            {
                OptionLength = FieldLength;
            }
        }

        public FlDhcpV6StatusCodeOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write((ushort)Code);

            // An empty message writes nothing after the code, matching a length of 2.
            if (message != null && message.Length != 0)
            {
                b.Write(message);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // Throws before reading the code when the length cannot even hold it.
            if (OptionLength < FieldLength)
            {
                throw new InvalidOperationException("Option length is short so we cannot unpack ( < 2 bytes )");
            }
            Code = (FlDhcpV6StatusCodes)b.ReadUInt16();
            // For example, an OptionLength of 9 leaves 7 message bytes.
            ushort statusMsgLength = (ushort)(OptionLength - 2);
            // When there are no message bytes, the earlier message is kept, which is empty after
            // this().
            if (statusMsgLength > 0)
            {
                message = b.ReadBytes(statusMsgLength);
            }
        }

        public override void FillDynamicFields() { }
    }
}
