using System.Linq;


namespace Utilities
{
	/// <summary>
	/// This interface describes an object that can read its structure from an Endian binary reader.  It is capable of resolving both the
	/// types as well as the size possibly dynamically from the stream resources.  It may use the reader's byte position to determine its size.
	/// </summary>
	public interface IEndianReadable
	{
		/// <summary>
		/// Size of this object is dynamic and determined by the type of object.  This can cause the actual size of the object
		/// to vary based on content of the packet, and not based on the size given by the interface.
		/// </summary>
		void Unpack(IEndianBinaryReader reader);
	}
}
