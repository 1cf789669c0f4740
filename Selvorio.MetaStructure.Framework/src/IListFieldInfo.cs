/*
 * Describes a list field by its element type, nullable minimum and maximum lengths, a count field
 * and a delimiter value.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public interface IListFieldInfo
	{
		Type ElementType { get; }
		int? MinLength { get; }
		int? MaxLength { get; }

		IFieldDescriptor CountField { get; }
		object DelimiterValue { get; }
	}
}
