/*
 * Links a classifier value to a target type and flags whether this sub-structure is the default.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public interface ISubStructureDescriptor
	{
		bool IsDefault { get; }
		Object ClassifierValue { get; }
		Type TargetType { get; }
	}
}
