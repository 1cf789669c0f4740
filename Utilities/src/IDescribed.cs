/*
 * Exposes a read-only text description of the implementing object.
 */
namespace Utilities
{
	public interface IDescribed
	{
		string Description
		{
			get;
		}
	}
}
