using System;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示用来转换内部消息部分。
    /// </summary>
    /// <typeparam name="TInput">消息部分输入类型，必须要继承自 IMessagePart。</typeparam>
    /// <typeparam name="TOutput">消息部分输出类型，必须要继承自 IMessagePart。</typeparam>
    public class MessageConverter<TInput, TOutput> : IMessageConverter 
        where TInput : IMessagePart
        where TOutput : IMessagePart
    { 
        /// <summary>
        /// 用来转换内部消息部分。
        /// </summary>
        private MessagePartConverter<TInput, TOutput> converter;

        /// <summary>
        /// 获取转换器的名称。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 获取相关的消息ID。
        /// </summary>
        public ushort LinkedMessageID { get; private set; }

        /// <summary>
        /// Exposes the generic parameters as runtime types so callers holding only
        /// IMessageConverter can check which parts fit before calling Convert.
        /// </summary>
        System.Type IMessageConverter.InputType
        {
            get { return typeof(TInput); }
        }

        System.Type IMessageConverter.OutputType
        {
            get { return typeof(TOutput); }
        }

        /// <summary>
        /// 初始化 MessageConverter，MessageConverter 用来转换内部消息部分。
        /// </summary>
        /// <param name="name">转换器的名称。</param>
        /// <param name="linkedMessageID">相关的消息ID。</param>
        /// <param name="converter">用来转换内部消息部分。</param>
        public MessageConverter(string name, ushort linkedMessageID, MessagePartConverter<TInput, TOutput> converter)
        {
            Name = name;
            LinkedMessageID = linkedMessageID;
            this.converter = converter;
        }

        /// <summary>
        /// 转换消息。
        /// </summary>
        /// <param name="msg">要转换的消息。</param>
        /// <returns>转换完成后的消息。</returns>
        public IMessagePart Convert(IMessagePart msg)
        {
            // The type test comes first so that a wrong input fails here with InvalidCastException
            // instead of inside the converter delegate; a null msg also fails this test.
            if (!(msg is TInput)) { throw new InvalidCastException(); }
            return converter((TInput)msg);
        }
    }
}
