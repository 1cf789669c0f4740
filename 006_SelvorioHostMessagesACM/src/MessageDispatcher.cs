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
        }

        private Dictionary<UInt16, Action<IMessageHeader, object>> dispatchTable;

        /// <summary>
        /// Returns false when no handler is registered for the MessageID. Exceptions thrown by a
        /// handler reach the caller.
        /// </summary>
        public bool DispatchMessage(IMessageHeader msgHeader, PackableBase msg)
        {
            Action<IMessageHeader, object> dispatchHandler;
            if (dispatchTable.TryGetValue(msgHeader.MessageID, out dispatchHandler))
            {
                dispatchHandler(msgHeader, msg);
                return true;
            }
            return false;
        }

    }

}
