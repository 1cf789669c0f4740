using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Interface for a set of descriptors.
	/// </summary>
    public interface IElementSet : IDescribed
    {
        /// <summary>
        /// The custom types declared by this set, such as enums, aliases and structures.
        /// </summary>
        IEnumerable<ICustomTypeDescriptor> GetCustomTypes ();
    }
}
