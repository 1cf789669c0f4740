/*
 * Contract for routing a header with its unpacked message body, returning a bool to the caller.
 */
using Selvorio.MetaStructure.Framework;

namespace MetaStructureMessageSender
{
    public interface IMessageDispatcher
    {
        bool DispatchMessage(IMessageHeader msgHeader, PackableBase msg);
    }
}
