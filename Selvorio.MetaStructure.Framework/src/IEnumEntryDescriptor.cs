/*
 * Describes one enumeration entry as a described value that carries entry option flags.
 */
namespace Selvorio.MetaStructure.Framework
{
	public interface IEnumEntryDescriptor : IDescribed
	{
		object Value { get; }
		EnumEntryOptions Options { get; }
	}
}
