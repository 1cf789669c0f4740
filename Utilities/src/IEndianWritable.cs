namespace Utilities
{
	/// <summary>
	/// This interface describes an object that can be written to an Endian Writable object.  Implementors
	/// 
	/// - Must override equals
	/// - Must not reference derived classes except for the child classes that describe fixed length packets (not recommended).
	/// 
	/// </summary>
	public interface IEndianWritable
	{
		/// <summary>
		/// The bytes written here must be readable by the matching Unpack using the same
		/// endianness.
		/// </summary>
		void Pack(IEndianBinaryWriter writer);
	}
}
