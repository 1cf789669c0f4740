/*
 * Extends the raw send result with the typed request and response objects, while the raw bytes,
 * headers and error stay in the base class.
 */
using Selvorio.MetaStructure.Framework;

namespace MetaStructureMessageSender
{
    public class SendMessageResponse : SendRawMessageResponse
    {
        public IMessageRequest Request { get; private set; }
        public IMessageResponse Response { get; private set; }

        public SendMessageResponse(MessageManagement messageManagement, MessageSendErrorInfo error, IMessageRequest request, IMessageResponse response, byte[] sentBytes, byte[] receivedBytes, IMessageHeader sentHeader, IMessageHeader receivedHeader)
            : base(messageManagement, error, sentBytes, receivedBytes, sentHeader, receivedHeader)
        {
            Request = request;
            Response = response;
        }

        /// <summary>
        /// Copy constructor: it copies references only, so both instances share the same byte
        /// arrays, headers and message objects, and the error comes from NonReturnCodeError.
        /// </summary>
        public SendMessageResponse(SendMessageResponse other)
            : this(other.MessageManagement, other.NonReturnCodeError, other.Request, other.Response, other.SentBytes, other.ReceivedBytes, other.SentHeader, other.ReceivedHeader)
        {
        }
    }
}
