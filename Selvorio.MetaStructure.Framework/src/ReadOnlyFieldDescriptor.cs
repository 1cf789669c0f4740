/*
 * Wraps another field descriptor and reports it as not settable: every member forwards to the
 * wrapped descriptor except CanSetValue, which returns false. Names, type, limits, display
 * settings, list info and default value come unchanged from the wrapped instance, so code that
 * checks CanSetValue before editing sees the field as read-only while everything else about it
 * looks the same.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
    public class ReadOnlyFieldDescriptor : IFieldDescriptor
    {
        /// <summary>
        /// The constructor does not check this for null, so a null wrapped descriptor shows up on
        /// the first member call as a NullReferenceException.
        /// </summary>
        private IFieldDescriptor field;
        public ReadOnlyFieldDescriptor(IFieldDescriptor field)
        {
            this.field = field;
        }
        #region IFieldDescriptor Members

        Type IFieldDescriptor.FieldType
        {
            get { return field.FieldType; }
        }

        IEnumerable<object> IFieldDescriptor.AllowedClassifierValues
        {
            get { return field.AllowedClassifierValues; }
        }

        object IFieldDescriptor.MinimumValue
        {
            get { return field.MinimumValue; }
        }

        object IFieldDescriptor.MaximumValue
        {
            get { return field.MaximumValue; }
        }

        bool IFieldDescriptor.HasDefaultValue
        {
            get { return field.HasDefaultValue; }
        }

        bool IFieldDescriptor.HasMinimumValue
        {
            get { return field.HasMinimumValue; }
        }

        bool IFieldDescriptor.HasMaximumValue
        {
            get { return field.HasMaximumValue; }
        }

        FieldDisplayMode IFieldDescriptor.DisplayMode
        {
            get { return field.DisplayMode; }
        }

        FieldOptions IFieldDescriptor.Options
        {
            get { return field.Options; }
        }

        bool IFieldDescriptor.CanGetValue
        {
            get { return field.CanGetValue; }
        }

        /// <summary>
        /// Fixed at false whatever the wrapped descriptor reports; this is the only member that
        /// does not forward.
        /// </summary>
        bool IFieldDescriptor.CanSetValue
        {
            get { return false; }
        }

        IListFieldInfo IFieldDescriptor.GetListInfo()
        {
            return field.GetListInfo();
        }

        object IFieldDescriptor.GetValueGeneric(object parent)
        {
            return field.GetValueGeneric(parent);
        }

        void IFieldDescriptor.SetValue(object parent, object value)
        {
            field.SetValue(parent, value);
        }

        bool IFieldDescriptor.GetHasValue(object parent)
        {
            return field.GetHasValue(parent);
        }

        void IFieldDescriptor.SetHasValue(object parent, bool hasValue)
        {
            field.SetHasValue(parent, hasValue);
        }

        #endregion

        #region IDescribed Members

        string IDescribed.ShortName
        {
            get { return field.ShortName; }
        }

        string IDescribed.LongName
        {
            get { return field.LongName; }
        }

        string IDescribed.Description
        {
            get { return field.Description; }
        }

        #endregion

        #region IDefaultValue Members

        /// <summary>
        /// Forwards the wrapped descriptor's default value; HasDefaultValue above comes from the
        /// same instance.
        /// </summary>
        object IDefaultValue.IDefaultValue
        {
            get { return field.IDefaultValue; }
        }

        #endregion
    }
}
