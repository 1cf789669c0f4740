/*
 * Ties a described custom type to its runtime Type and its option flags.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public interface ICustomTypeDescriptor : IDescribed
    {
        Type Type { get; }

        CustomTypeOptions Options { get; }
    }
}
