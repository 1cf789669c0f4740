namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示枚举条目描述器。
    /// </summary>
    /// <typeparam name="TBase">枚举的基本类型。</typeparam>
    public class EnumEntryDescriptor<TBase> : IEnumEntryDescriptor
        where TBase : struct
    {
        /// <summary>
        /// 获取短名称。
        /// </summary>
        public string ShortName { get; private set; }
        /// <summary>
        /// 获取长名称。
        /// </summary>
        public string LongName { get; private set; }
        /// <summary>
        /// 获取描述。
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// 获取值。
        /// </summary>
        public TBase Value { get; private set; }
        /// <summary>
        /// 获取选项。
        /// </summary>
        public EnumEntryOptions Options { get; private set; }

        /// <summary>
        /// Returns the value boxed, so callers get a fresh object per read and must compare with
        /// Equals, not by reference.
        /// </summary>
        object IEnumEntryDescriptor.Value { get { return this.Value; } }

        /// <summary>
        /// 初始化无选项的枚举条目描述器实例。
        /// </summary>
        public EnumEntryDescriptor(string shortName, string longName, string description, TBase value)
            : this(shortName, longName, description, value, EnumEntryOptions.None)
        {
        }

        /// <summary>
        /// 初始化枚举条目描述器实例。
        /// </summary>
        /// <param name="shortName">短名称。</param>
        /// <param name="longName">长名称。</param>
        /// <param name="description">描述。</param>
        /// <param name="value">基本类型枚举值。</param>
        /// <param name="options">选项。</param>
        public EnumEntryDescriptor(string shortName, string longName, string description, TBase value, EnumEntryOptions options)
        {
            this.ShortName = shortName;
            this.LongName = longName;
            this.Description = description;
            // The value is stored as the base type, not the enum, which is what
            // EnumDescriptor.FromValue compares against.
            this.Value = value; 
            this.Options = options;
        }
    }
}
