/*
 * Describes a structure whose sub-structures are chosen by a classifier field, and it also lists a
 * set of common fields.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IClassifiedStructureDescriptor
	 : IStructureBaseDescriptor, ICanGetSubStructurees
	{
		IFieldDescriptor ClassifierField { get; }

		IEnumerable<IFieldDescriptor> GetCommonFields ();
	}
}
