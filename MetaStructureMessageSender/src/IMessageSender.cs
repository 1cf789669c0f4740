/*
 * Typed send contract built on raw sending: a request goes out and the supplied response object is
 * filled, with three ways to give the timeout.
 */
using System;
using Selvorio.MetaStructure.Framework;

namespace MetaStructureMessageSender
{
    public interface IMessageSender : IRawMessageSender
    {
        SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill);
        SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill, TimeSpan timeout);
        SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill, int timeoutMs);
    }
}
