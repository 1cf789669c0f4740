/*
 * Lets a type list its sub-structure descriptors through a single enumeration method.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface ICanGetSubStructurees
	{
		IEnumerable<ISubStructureDescriptor> IGetSubStructures ();
	}
}
