/*
 * Routes unpacked messages by their header's message ID to one event. The constructor fills a
 * table with every ID the message set declares, each mapped to a handler that raises
 * MessageReceived.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using MetaStructureMessageSender;

namespace Selvorio.Host.Messages.ACM
{
    public sealed class MessageDispatcher : IMessageDispatcher
    {
        public MessageDispatcher()
        {
            this.dispatchTable = new Dictionary<UInt16, Action<IMessageHeader, object>>();
            // Every message ID the set declares is routed to MessageReceived.
            foreach (var messageId in MessageSet.Management.GetAllMessageIDs())
                this.dispatchTable[messageId] = (header, msg) => MessageReceived?.Invoke(header, msg);
        }

        /// <summary>
        /// Raised for each dispatched message whose ID the message set declares.
        /// </summary>
        public event Action<IMessageHeader, object> MessageReceived;

        private Dictionary<UInt16, Action<IMessageHeader, object>> dispatchTable;

        public bool DispatchMessage(IMessageHeader msgHeader, PackableBase msg)
        {
            Action<IMessageHeader, object> dispatchHandler;
            // IDs missing from the table are not raised and return false.
            if (dispatchTable.TryGetValue(msgHeader.MessageID, out dispatchHandler))
            {
                // Returns true even when nothing is subscribed, because the handler's
                // null-conditional invoke simply does nothing.
                dispatchHandler(msgHeader, msg);
                return true;
            }
            return false;
        }

    }

}
