/*
 * Exposes a default value typed as object; IFieldDescriptor pairs it with HasDefaultValue.
 */
namespace Selvorio.MetaStructure.Framework
{
	public interface IDefaultValue
	{
		object IDefaultValue { get; }
	}
}
