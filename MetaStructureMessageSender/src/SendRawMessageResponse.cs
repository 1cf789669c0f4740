/*
 * Result of one send: holds the bytes and headers from both sides plus an optional error not
 * carried by a return code, and works out success from them. Success needs a received header whose
 * return code is OK and no separate error. ThrowErrorExceptions turns either kind of failure into
 * an exception.
 */
using Selvorio.MetaStructure.Framework;

namespace MetaStructureMessageSender
{
    public class SendRawMessageResponse : IRawMessageResponse
    {
        public MessageManagement MessageManagement { get; private set; }
        public MessageSendErrorInfo NonReturnCodeError { get; protected set; }
        public byte[] SentBytes { get; private set; }
        public byte[] ReceivedBytes { get; private set; }
        public IMessageHeader SentHeader { get; private set; }
        public IMessageHeader ReceivedHeader { get; private set; }
        /// <summary>
        /// ReturnCode and CorrelationTag read straight through the headers and fail on a null
        /// header; IsSuccess and IsReturnCodeError check for null first.
        /// </summary>
        public object ReturnCode { get { return ReceivedHeader.ReturnCode; } }
        public ushort CorrelationTag { get { return SentHeader.CorrelationTag; } }
        public bool IsSuccess { get { return ReceivedHeader != null && ReceivedHeader.IsOkReturnCode && NonReturnCodeError == null; } }
        public bool IsReturnCodeError
        {
            get
            {
                // With no received header this returns false, so a missing reply does not count as
                // a return-code error, though IsSuccess is still false.
                if (ReceivedHeader == null)
                    return false;
                else
                    return ! ReceivedHeader.IsOkReturnCode;
            }
        }

        IMessageHeader IRawMessageResponse.ReceivedHeader { get { return ReceivedHeader; } }

        public SendRawMessageResponse(MessageManagement messageManagement, MessageSendErrorInfo error, byte[] sentBytes, byte[] receivedBytes, IMessageHeader sentHeader, IMessageHeader receivedHeader)
        {
            MessageManagement = messageManagement;
            NonReturnCodeError = error;
            SentBytes = sentBytes;
            ReceivedBytes = receivedBytes;
            SentHeader = sentHeader;
            ReceivedHeader = receivedHeader;
        }

        public void ThrowErrorExceptions()
        {
            // The return-code check runs first, so if ThrowBadReturnCodeException throws, the
            // separate error is never reported.
            if (IsReturnCodeError)
                ReceivedHeader.ThrowBadReturnCodeException(this);

            if (NonReturnCodeError != null)
                throw NonReturnCodeError.GetException(SentBytes, ReceivedBytes);    
        }

        string IRawMessageResponse.GetReturnCodeString()
        {
            // Returns an empty string when no header arrived, instead of failing on the null
            // header.
            if (ReceivedHeader == null)
                return string.Empty;
            return ReceivedHeader.ReturnCode.ToString();
        }
    }
}
