/*
 * Event argument carrying a single description string, set once in the constructor and read-only
 * to other code.
 */
namespace MetaStructureMessageSender
{
    using System;

    public class MessageInfoEventArgs : EventArgs
    {
        public string Description { get; private set; }

        public MessageInfoEventArgs(string description)
        {
            this.Description = description;
        }
    }
}
