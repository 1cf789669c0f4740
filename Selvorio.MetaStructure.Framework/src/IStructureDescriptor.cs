/*
 * Describes a structure through its field descriptors and a flag that marks it as a bit structure.
 */
using System.Collections.Generic;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IStructureDescriptor : IStructureBaseDescriptor
	{
        bool IsBitStructure { get; }

		IEnumerable<IFieldDescriptor> GetFields ();
	}
}
