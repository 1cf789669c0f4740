/*
 * Raw send contract: bytes go out and a response comes back, with or without a millisecond
 * timeout.
 */
namespace MetaStructureMessageSender
{
    public interface IRawMessageSender
    {
        IRawMessageResponse SendRaw(byte[] request, int timeoutMs);
        IRawMessageResponse SendRaw(byte[] request);
    }
}
