/*
 * Contract for turning typed requests and responses into bytes and back, with a header object kept
 * alongside each message body.
 */
using Selvorio.MetaStructure.Framework;

namespace MetaStructureMessageSender
{
    public interface IMessageComposer
    {
        /// <summary>
        /// The Fix methods take an existing header and the message to be packed, so a header can be
        /// adjusted to match its message.
        /// </summary>
        void FixHeaderForResponse(IMessageHeader header, IMessageResponse response);
        void FixHeaderForRequest(IMessageHeader header, IMessageRequest request);

        byte[] PackResponse(IMessageResponse messageResponse, IMessageHeader messageHeader);
        byte[] PackRequest(IMessageRequest messageRequest, IMessageHeader messageHeader);
        /// <summary>
        /// Unpacking returns the message body and passes the header read from the same bytes back
        /// through the out parameter.
        /// </summary>
        IMessageResponse UnpackResponse(MessageManagement messageManagement, byte[] messageBytes, out IMessageHeader newHeader);
        IMessageRequest UnpackRequest(MessageManagement messageManagement, byte[] messageBytes, out IMessageHeader newHeader);

        IMessageHeader UnpackHeader(byte[] bytes, bool isSent);
        IMessageHeader CreateResponseHeader(ushort msgId);
        IMessageHeader CreateRequestHeader(ushort msgId);

        /// <summary>
        /// These id helpers let callers pick a default id, show an id as text and ask whether an id
        /// is autonomous.
        /// </summary>
        ushort GetDefaultMessageId();
        string GetMessageIdString(ushort msgId);
        bool IsMessageAutonomous(ushort msgId);
    }
}
