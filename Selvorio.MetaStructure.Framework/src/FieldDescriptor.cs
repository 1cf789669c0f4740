/*
 * Describes one field of a parent object: its names, an optional default, minimum and maximum,
 * display mode, options and value access. The base class holds the metadata and object-typed
 * accessors, whose defaults either throw or report that a feature is absent. The one-parent and
 * two-parent subclasses override the object accessors to reject null, cast or dispatch on the
 * parent's type, and call typed overloads that concrete descriptors override. The interface
 * members read through these same virtuals. ListFieldInfo carries the length bounds, count field
 * and delimiter for list-valued fields.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// 表示字段描述器。
    /// </summary>
    /// <typeparam name="TField">字段类型。</typeparam>
    public abstract class FieldDescriptor<TField> : IFieldDescriptor
    { 
        /// <summary>
        /// 获取字段的短名称。
        /// </summary>
        public string ShortName { get; private set; }
        /// <summary>
        /// 获取字段的长名称。
        /// </summary>
        public string LongName { get; private set; }
        /// <summary>
        /// 获取字段的描述。
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Reports the TField type argument, not the runtime type of any stored value.
        /// </summary>
        Type IFieldDescriptor.FieldType { get { return typeof(TField); } }
        /// <summary>
        /// These untyped views read the typed virtuals, so on a descriptor that does not override
        /// them they throw InvalidOperationException. Check the matching Has flag first; those
        /// flags default to false.
        /// </summary>
        object IDefaultValue.IDefaultValue { get { return this.DefaultValue; } }
        object IFieldDescriptor.MinimumValue {get { return this.MinimumValue; }}
        object IFieldDescriptor.MaximumValue {get { return this.MaximumValue; }}

        /// <summary>
        /// 获取默认值。
        /// </summary>
        public virtual TField DefaultValue { get { throw new InvalidOperationException("Field does not support default value!"); } }
        /// <summary>
        /// 获取最小值。
        /// </summary>
        public virtual TField MinimumValue { get { throw new InvalidOperationException("Field does not support minimum value!"); } }
        /// <summary>
        /// 获取最大值。
        /// </summary>
        public virtual TField MaximumValue { get { throw new InvalidOperationException("Field does not support maximum value!"); } }

        /// <summary>
        /// 获取是否具有默认值。
        /// </summary>
        public virtual bool HasDefaultValue { get { return false; } }
        /// <summary>
        /// 获取是否具有最小值。
        /// </summary>
        public virtual bool HasMinimumValue { get { return false; } }
        /// <summary>
        /// 获取是否具有最大值。
        /// </summary>
        public virtual bool HasMaximumValue { get { return false; } }

        /// <summary>
        /// 获取字段的显示模式。
        /// </summary>
        public virtual FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Default; } }
        /// <summary>
        /// 获取字段的选项集。
        /// </summary>
        public virtual FieldOptions Options { get { return FieldOptions.None; } }
        /// <summary>
        /// 获取是否可以获取到值。
        /// </summary>
        public virtual bool CanGetValue { get { return true; } }
        /// <summary>
        /// 获取是否可以设置值。
        /// </summary>
        public virtual bool CanSetValue { get { return true; } }

        /// <summary>
        /// 获取所有允许的分类器值。
        /// </summary>
        public virtual IEnumerable<Object> AllowedClassifierValues { get { return new Object[0]; } }

        /// <summary>
        /// 初始化字段描述器。
        /// </summary>
        /// <param name="shortName">短名称。</param>
        /// <param name="longName">长名称。</param>
        /// <param name="description">描述。</param>
        public FieldDescriptor(string shortName, string longName, string description)
        {
            // Names are set once here and have private setters, so they cannot change after
            // construction.
            this.ShortName = shortName;
            this.LongName = longName;
            this.Description = description;
        }

        /// <summary>
        /// 返回列描述器。
        /// </summary>
        /// <returns>列描述器。</returns>
        public virtual IListFieldInfo GetListInfo() { return null; }
        /// <summary>
        /// 返回父对象的相关值。
        /// </summary>
        /// <param name="parent">父对象。</param>
        /// <returns>值。</returns>
        public virtual Object GetValue(Object parent) { throw new NotSupportedException(); }
        /// <summary>
        /// 设置父对象的相关值。
        /// </summary>
        /// <param name="parent">父对象。</param>
        /// <param name="value">值。</param>
        public virtual void SetValue(Object parent, TField value) { throw new NotSupportedException(); }
        /// <summary>
        /// 返回是否具有值。
        /// </summary>
        /// <param name="parent">父对象。</param>
        /// <returns>是否具有值。</returns>
        public virtual bool GetHasValue(Object parent) 
        {
            // Even the base rejects a null parent; any non-null parent reports true without being
            // inspected.
            if (parent == null) { throw new ArgumentNullException("parent"); }
            return true;
        }
        /// <summary>
        /// 设置是否具有值。
        /// </summary>
        /// <param name="parent">父对象。</param>
        /// <param name="hasValue">是否具有值。</param>
        public virtual void SetHasValue(Object parent, bool hasValue)
        {
            // By default the has-value state can be read (always true) but not written.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The interface getter goes through the virtual GetValue(object), so in the subclasses it
        /// reaches the typed overloads.
        /// </summary>
        Object IFieldDescriptor.GetValueGeneric(Object parent) { return this.GetValue(parent); }
        /// <summary>
        /// The cast unboxes or converts the reference: a value of another type throws
        /// InvalidCastException, and null throws when TField is a value type but passes through
        /// when it is a reference type.
        /// </summary>
        void IFieldDescriptor.SetValue(Object parent, Object value) { this.SetValue(parent, (TField)value); }
    }

    /// <summary>
    /// 表示字段描述器。
    /// </summary>
    /// <typeparam name="TField">字段类型。</typeparam>
    /// <typeparam name="TParent">父类型。</typeparam>
    public abstract class FieldDescriptor<TField, TParent> : FieldDescriptor<TField>
    {
        /// <summary>
        /// 初始化字段描述器。
        /// </summary>
        /// <param name="shortName">短名称。</param>
        /// <param name="longName">长名称。</param>
        /// <param name="description">描述。</param>
        public FieldDescriptor(string shortName, string longName, string description) : base(shortName, longName, description) { }
        /// <summary>
        /// Only the one-parent class has this two-name constructor; it passes an empty description.
        /// </summary>
        public FieldDescriptor(string shortName, string longName) : base(shortName, longName, string.Empty) { }

        /// <summary>
        /// Lets a concrete descriptor implement only GetValue(TParent); the TField result is boxed
        /// to object here.
        /// </summary>
        public override object GetValue(object parent)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // A non-null parent that is not a TParent makes this cast throw InvalidCastException.
            return GetValue((TParent)parent);
        }
        public override void SetValue(object parent, TField value)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // The value arrives already typed as TField, so only the parent needs a cast.
            SetValue((TParent)parent, value);
        }
        public override bool GetHasValue(object parent)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // With the typed default, any non-null parent of the right type reports true.
            return GetHasValue((TParent)parent);
        }
        public override void SetHasValue(object parent, bool hasValue)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // The null check comes before the typed call, so null gives ArgumentNullException,
            // while a valid parent reaches the typed default and gets NotSupportedException unless
            // that is overridden.
            SetHasValue((TParent)parent, hasValue);
        }

        /// <summary>
        /// 返回父类型参数的值。
        /// </summary>
        /// <param name="parent">父类型参数。</param>
        /// <returns>值。</returns>
        public virtual TField GetValue(TParent parent) { throw new NotSupportedException(); }
        /// <summary>
        /// 设置父类型参数的值。
        /// </summary>
        /// <param name="parent">父类型参数。</param>
        /// <param name="value">值。</param>
        public virtual void SetValue(TParent parent, TField value) { throw new NotSupportedException(); }
        /// <summary>
        /// 返回父类型参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数。</param>
        /// <returns>是否具有值。</returns>
        public virtual bool GetHasValue(TParent parent)
        {
            // Returns true without looking at the parent, so a field counts as present unless a
            // subclass overrides this.
            return true;
        }
        /// <summary>
        /// 设置父类型参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数。</param>
        /// <param name="hasValue">是否具有值。</param>
        public virtual void SetHasValue(TParent parent, bool hasValue)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 表示字段描述器。
    /// </summary>
    /// <typeparam name="TField">字段类型。</typeparam>
    /// <typeparam name="TParent1">父类型1。</typeparam>
    /// <typeparam name="TParent2">父类型2。</typeparam>
    public abstract class FieldDescriptor<TField, TParent1, TParent2> : FieldDescriptor<TField>
    {
        /// <summary>
        /// 初始化字段描述器。
        /// </summary>
        /// <param name="shortName">短名称。</param>
        /// <param name="longName">长名称。</param>
        /// <param name="description">描述。</param>
        public FieldDescriptor(string shortName, string longName, string description) : base(shortName, longName, description) { }

        /// <summary>
        /// Dispatches on the parent's runtime type, checking TParent1 before TParent2.
        /// </summary>
        public override object GetValue(object parent)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // If a parent matches both types, for example when TParent2 derives from TParent1, the
            // TParent1 overload always wins and the TParent2 overload is never reached for that
            // object.
            if (parent is TParent1) { return GetValue((TParent1)parent); }
            else if (parent is TParent2) { return GetValue((TParent2)parent); }
            else { throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!", typeof(TParent1).Name, typeof(TParent2).Name), "parent"); }
        }
        /// <summary>
        /// Uses the same order as GetValue, so reads and writes pick the same overload for a given
        /// parent.
        /// </summary>
        public override void SetValue(object parent, TField value)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            // An object of neither type falls to the ArgumentException, which names both expected
            // types.
            if (parent is TParent1) { SetValue((TParent1)parent, value); }
            else if (parent is TParent2) { SetValue((TParent2)parent, value); }
            else { throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!", typeof(TParent1).Name, typeof(TParent2).Name), "parent"); }
        }
        /// <summary>
        /// Has-value queries follow the same dispatch order, TParent1 first.
        /// </summary>
        public override bool GetHasValue(object parent)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            if (parent is TParent1) { return GetHasValue((TParent1)parent); }
            else if (parent is TParent2) { return GetHasValue((TParent2)parent); }
            else { throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!", typeof(TParent1).Name, typeof(TParent2).Name), "parent"); }
        }
        /// <summary>
        /// The order is the same here; with the typed defaults, a matching parent still ends in
        /// NotSupportedException.
        /// </summary>
        public override void SetHasValue(object parent, bool hasValue)
        {
            if (parent == null) { throw new ArgumentNullException("parent"); }
            if (parent is TParent1) { SetHasValue((TParent1)parent, hasValue); }
            else if (parent is TParent2) { SetHasValue((TParent2)parent, hasValue); }
            else { throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!", typeof(TParent1).Name, typeof(TParent2).Name), "parent"); }
        }

        /// <summary>
        /// 返回父类型1参数的值。
        /// </summary>
        /// <param name="parent">父类型参数1。</param>
        /// <returns>值。</returns>
        public virtual TField GetValue(TParent1 parent) { throw new NotSupportedException(); }
        /// <summary>
        /// 返回父类型2参数的值。
        /// </summary>
        /// <param name="parent">父类型参数2。</param>
        /// <returns>值。</returns>
        public virtual TField GetValue(TParent2 parent) { throw new NotSupportedException(); }
        /// <summary>
        /// 设置父类型1参数的值。
        /// </summary>
        /// <param name="parent">父类型参数1。</param>
        /// <param name="value">值。</param>
        public virtual void SetValue(TParent1 parent, TField value) { throw new NotSupportedException(); }
        /// <summary>
        /// 设置父类型2参数的值。
        /// </summary>
        /// <param name="parent">父类型参数2。</param>
        /// <param name="value">值。</param>
        public virtual void SetValue(TParent2 parent, TField value) { throw new NotSupportedException(); }
        /// <summary>
        /// 返回父类型1参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数1。</param>
        /// <returns>是否具有值。</returns>
        public virtual bool GetHasValue(TParent1 parent)
        {
            // Defaults to present for parents of type 1.
            return true;
        }
        /// <summary>
        /// 返回父类型2参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数2。</param>
        /// <returns>是否具有值。</returns>
        public virtual bool GetHasValue(TParent2 parent)
        {
            // Defaults to present for parents of type 2.
            return true;
        }
        /// <summary>
        /// 设置父类型1参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数1。</param>
        /// <param name="hasValue">是否具有值。</param>
        public virtual void SetHasValue(TParent1 parent, bool hasValue)
        {
            // Clearing or setting presence for type 1 parents needs an override.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 设置父类型2参数是否具有值。
        /// </summary>
        /// <param name="parent">父类型参数2。</param>
        /// <param name="hasValue">是否具有值。</param>
        public virtual void SetHasValue(TParent2 parent, bool hasValue)
        {
            // Clearing or setting presence for type 2 parents needs an override.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 表示列描述器。
    /// </summary>
    /// <typeparam name="TElement">列元素类型。</typeparam>
    public class ListFieldInfo<TElement> : IListFieldInfo
    {
        /// <summary>
        /// Both bounds are nullable, and every constructor passes them through unchanged.
        /// </summary>
        public Nullable<int> MinLength { get; private set; }
        public Nullable<int> MaxLength { get; private set; }
        /// <summary>
        /// Refers to another field's descriptor; the two shorter constructors leave it null.
        /// </summary>
        public IFieldDescriptor CountField { get; private set; }
        /// <summary>
        /// Held as a plain object; it is null unless the four-argument constructor supplies it.
        /// </summary>
        public Object DelimiterValue { get; private set; }

        /// <summary>
        /// Reports the TElement type argument as the element type.
        /// </summary>
        Type IListFieldInfo.ElementType { get { return typeof(TElement); } }

        /// <summary>
        /// The other constructors chain here, so every field is assigned in exactly one place.
        /// </summary>
        public ListFieldInfo(Nullable<int> minLength, Nullable<int> maxLength, IFieldDescriptor countField, object delimiterValue)
        {
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.CountField = countField;
            this.DelimiterValue = delimiterValue;
        }

        /// <summary>
        /// Passes null for the delimiter.
        /// </summary>
        public ListFieldInfo(Nullable<int> minLength, Nullable<int> maxLength, IFieldDescriptor countField)
            : this(minLength, maxLength, countField, null)
        {
        }

        /// <summary>
        /// Passes null for both the count field and the delimiter.
        /// </summary>
        public ListFieldInfo(Nullable<int> minLength, Nullable<int> maxLength)
            : this(minLength, maxLength, null, null)
        {
        }
    }
}
