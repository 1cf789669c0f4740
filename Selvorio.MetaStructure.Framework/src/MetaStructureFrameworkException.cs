using Utilities;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示元数据框架异常。
    /// </summary>
    public abstract class MetaStructureFrameworkException : SelvorioException
    {
        /// <summary>
        /// 初始化元数据框架异常实例。
        /// </summary>
        public MetaStructureFrameworkException() : base() { }

        /// <summary>
        /// 使用指定的异常消息初始化元数据框架异常实例。
        /// </summary>
        /// <param name="message">异常消息。</param>
        public MetaStructureFrameworkException(string message) : base(message) { }
    }

    /// <summary>
    /// 表示元数据框架操作异常。
    /// </summary>
    public class MetaStructureFrameworkOperationException : MetaStructureFrameworkException
    {
        /// <summary>
        /// 初始化元数据框架操作异常实例。
        /// </summary>
        public MetaStructureFrameworkOperationException() : base() { }

        /// <summary>
        /// 使用指定的异常消息初始化元数据框架操作异常实例。
        /// </summary>
        /// <param name="message">异常消息。</param>
        public MetaStructureFrameworkOperationException(string message) : base(message) { }
    }

    /// <summary>
    /// 表示封装异常。
    /// </summary>
    public class MetaStructurePackingException : MetaStructureFrameworkException
    {
        /// <summary>
        /// 初始化封装异常实例。
        /// </summary>
        public MetaStructurePackingException() : base() { }

        /// <summary>
        /// 使用指定的异常消息初始化封装异常实例。
        /// </summary>
        /// <param name="message">异常消息。</param>
        public MetaStructurePackingException(string message) : base(message) { }
    }
}
