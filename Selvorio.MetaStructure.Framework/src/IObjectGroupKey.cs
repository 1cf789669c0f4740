namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// The object group that identifies one instance of an object.
	/// </summary>
	public interface IObjectGroupKey : IObjectGroup
	{
	}
}
