namespace Utilities
{
	/// <summary>
	/// Indicates that an object has a byte length
	/// </summary>
	public interface IHasByteLength
	{
		/// <summary>
		/// Return the length of an object in bytes
		/// </summary>
		/// <returns></returns>
		int IGetByteLength();
	}
}
