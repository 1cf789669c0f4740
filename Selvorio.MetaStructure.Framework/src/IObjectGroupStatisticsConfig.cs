/*
 * Extends an object group with a configuration value typed as object.
 */
namespace Selvorio.MetaStructure.Framework
{
	public interface IObjectGroupStatisticsConfig : IObjectGroup
	{
		object Config { get; }
	}
}
