/*
 * Lets a type enumerate its enumeration entry descriptors; IEnumDescriptor inherits this
 * interface.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IGetEntries
	{
        IEnumerable<IEnumEntryDescriptor> IGetEntries ();
	}
}
