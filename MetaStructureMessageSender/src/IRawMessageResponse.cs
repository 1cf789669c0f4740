/*
 * Minimal result view of a raw send: success, received bytes, received header and return-code
 * text.
 */
namespace MetaStructureMessageSender
{
    public interface IRawMessageResponse
    {
        bool IsSuccess { get; }
        byte[] ReceivedBytes { get; }
        IMessageHeader ReceivedHeader { get; }

        string GetReturnCodeString();
    }
}
