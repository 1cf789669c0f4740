using System;
using System.Collections.Generic;


namespace Selvorio.MetaStructure.Framework
{
	public interface IFieldDescriptor : IDescribed, IDefaultValue
	{
        /// <summary>
        /// The type of the field. Note: if IsList is set, this is the type of one of the
        /// items in the list, not the collection itself.
        /// </summary>
		Type FieldType { get; }

		/// <summary>
		/// Used only by classifier fields, listing the values that select a substructure.
		/// </summary>
		IEnumerable<object> AllowedClassifierValues { get; }
		object MinimumValue { get; }
		object MaximumValue { get; }

		/// <summary>
		/// The Has flags tell whether the matching value is set, so a null or zero value alone does
		/// not mean it is missing.
		/// </summary>
		bool HasDefaultValue { get; }
		bool HasMinimumValue { get; }
		bool HasMaximumValue { get; }

        FieldDisplayMode DisplayMode { get; }
		FieldOptions Options { get; }

		/// <summary>
		/// Check these before calling GetValueGeneric or SetValue, since a field may allow only one
		/// of them.
		/// </summary>
		bool CanGetValue { get; }
		bool CanSetValue { get; }

		/// <summary>
		/// Describes the element type, the length bounds and the count field when the field is a
		/// list.
		/// </summary>
		IListFieldInfo GetListInfo ();


		object GetValueGeneric (object parent);
		void SetValue (object parent, object value);

		/// <summary>
		/// Tracks presence separately from the value, which optional fields need.
		/// </summary>
		bool GetHasValue (object parent);
		void SetHasValue (object parent, bool hasValue);
	}
}
