namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// The object group that holds the configuration of one object instance.
	/// </summary>
	public interface IObjectGroupConfiguration : IObjectGroup
	{
	}
}
