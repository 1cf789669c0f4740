/*
 * Indexes the element set's message descriptors by 16-bit message ID and answers lookups for a
 * descriptor, a display name or the sorted list of IDs. Initialize fills the dictionary,
 * optionally adding a second key for response IDs. GetAllMessageIDs builds the sorted ID list on
 * its first call and reuses it afterward, so descriptors added later do not appear in it.
 */
using System.Collections.Generic;
using System;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示消息管理者。
    /// </summary>
    public class MessageManagement : ElementManagement
    {
        /// <summary>
        /// 获取当前使用的消息集。
        /// </summary>
        public IMessageSet MessageSet { get { return (IMessageSet)this.ElementSet; } }

        /// <summary>
        /// 存储指定消息ID的消息描述器。
        /// </summary>
        private Dictionary<ushort, IMessageDescriptor> msgDescriptors
             = new Dictionary<ushort, IMessageDescriptor>();

        /// <summary>
        /// 存储有序的消息描述器键集合。
        /// </summary>
        private List<ushort> sortedKeys = null;

        /// <summary>
        /// 初始化消息管理者。
        /// </summary>
        /// <param name="messageSet">消息集。</param>
        public MessageManagement(IMessageSet messageSet) : base(messageSet) { }

        /// <summary>
        /// 返回消息ID集合。
        /// </summary>
        /// <returns>返回消息ID集合。</returns>
        public IEnumerable<ushort> GetAllMessageIDs()
        {
            // The list is built only once; later calls return the same list instance.
            if (this.sortedKeys == null)
            {
                this.sortedKeys = new List<ushort>(this.msgDescriptors.Keys);
                // Sorts the IDs in ascending numeric order.
                this.sortedKeys.Sort();
            }
            return this.sortedKeys;
        }

        /// <summary>
        /// 返回消息描述器。
        /// </summary>
        /// <param name="messageID">消息ID。</param>
        /// <returns>返回消息描述器。</returns>
        public IMessageDescriptor GetMessageDescriptor(ushort messageID)
        {
            // Returns null for an unknown ID instead of throwing KeyNotFoundException.
            return this.msgDescriptors.ContainsKey(messageID) ? this.msgDescriptors[messageID] : null;
        }

        /// <summary>
        /// 返回消息名称。
        /// </summary>
        /// <param name="messageID">消息ID。</param>
        /// <returns>消息名称。</returns>
        public string GetMessageName(ushort messageID)
        {
            IMessageDescriptor msgDescriptor = this.GetMessageDescriptor(messageID);
            // An unknown ID yields the literal name "Unknown", never null.
            if (msgDescriptor == null) { return "Unknown"; }
            System.Text.StringBuilder name = new System.Text.StringBuilder(msgDescriptor.LongName);
            // The suffixes are added in a fixed order, for example Obsolete and Developer together
            // give "LongName (Obsolete) (Developer)".
            if ((msgDescriptor.Options & MessageOptions.Obsolete) != 0) { name.Append(" (Obsolete)"); }
            if ((msgDescriptor.Options & MessageOptions.Deprecated) != 0) { name.Append(" (Deprecated)"); }
            if ((msgDescriptor.Options & MessageOptions.Developer) != 0) { name.Append(" (Developer)"); }
            return name.ToString();
        }

        /// <summary>
        /// 执行初始化。
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            foreach (IMessageDescriptor msgDescriptor in this.MessageSet.GetMessages())
            {
                // Uses the indexer, so a later descriptor with the same ID replaces the earlier
                // one.
                this.msgDescriptors[msgDescriptor.MessageID] = msgDescriptor;

                // Only the presence of this key matters; its value is never read.
                if(MessageSet.Kvp.ContainsKey("GenerateResponseMsgIdIsRequestPlus1"))
                {
                    // Autonomous messages never get a response key.
                    if ((msgDescriptor.Options & MessageOptions.Autonomous) == 0)
                    {
                        if (msgDescriptor.ResponseType != null)
                        {
                            // Also files a request with a response type under ID plus one, so
                            // looking up response 17 returns the descriptor of request 16. ID
                            // 65535 wraps to 0 in the default unchecked context, and either this
                            // key or a real message with the same ID overwrites the other,
                            // depending on enumeration order.
                            this.msgDescriptors[(ushort)(msgDescriptor.MessageID + 1)] = msgDescriptor;
                        }
                    }
                }
            }
        }
    }
}
