/*
 * Declares a described constant of an alias type and exposes its value as an object.
 */
namespace Selvorio.MetaStructure.Framework
{
	public interface IAliasConstantDescriptor : IDescribed
    {
		object Value { get; }
    }
}
