/*
 * Describes an enum by a list of entries that a subclass supplies, each keyed by a base-type
 * value, and finds entries by value with a linear scan over that list. The non-generic interface
 * members pass through to the typed ones: the object overload casts to TBase, and entry
 * enumeration yields the typed entries again as IEnumEntryDescriptor.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示枚举描述器。
    /// </summary>
    /// <typeparam name="TEnum">枚举类型。</typeparam>
    /// <typeparam name="TBase">枚举的基本类型。</typeparam>
    public abstract class EnumDescriptor<TEnum, TBase> : CustomTypeDescriptor<TEnum>, IEnumDescriptor
        where TEnum : struct
        where TBase : struct
    {
        /// <summary>
        /// 返回枚举条目。
        /// </summary>
        /// <returns>枚举条目。</returns>
        public abstract IEnumerable<EnumEntryDescriptor<TBase>> GetEntries();

        /// <summary>
        /// 获取是否是位标志。
        /// </summary>
        public bool IsFlags { get; private set; }

        Type IEnumDescriptor.BaseType { get { return typeof(TBase); } }

        /// <summary>
        /// 初始化枚举描述器实例。
        /// </summary>
        /// <param name="shortName">短名称。</param>
        /// <param name="longName">长名称。</param>
        /// <param name="description">描述。</param>
        /// <param name="isFlags">是否是位标志。</param>
        public EnumDescriptor(string shortName, string longName, string description, bool isFlags) : base(shortName, longName, description)
        {
            this.IsFlags = isFlags;
        }

        /// <summary>
        /// 初始化无描述、非位标志的枚举描述器实例。
        /// </summary>
        public EnumDescriptor(string shortName, string longName) : this(shortName, longName, string.Empty, false)
        {
        }

        /// <summary>
        /// 返回指定基本类型枚举值的枚举条目。
        /// </summary>
        /// <param name="val">基本类型枚举值。</param>
        /// <returns>枚举条目。</returns>
        public IEnumEntryDescriptor FromValue(TBase val)
        {
            // GetEntries is called again on every lookup, so the cost grows with the entry count
            // and follows whatever sequence the subclass returns.
            foreach (EnumEntryDescriptor<TBase> entry in this.GetEntries())
            {
                // The first match wins, so if two entries share a value, only the earlier one is
                // ever returned.
                if (entry.Value.Equals(val)) { return entry; }
            }
            // Returns null for any value no single entry holds exactly, such as a combination of
            // flag bits.
            return null;
        }


        IEnumEntryDescriptor IEnumDescriptor.FromValue(object obj)
        {
            // The unboxing cast needs obj to be a boxed TBase exactly: a boxed int when TBase is
            // byte throws InvalidCastException, and null throws NullReferenceException.
            return this.FromValue((TBase)obj);
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            // Because this is an iterator, GetEntries is not called until the caller starts
            // enumerating.
            foreach (IEnumEntryDescriptor entry in this.GetEntries()) { yield return entry; }
        }
    }
}
