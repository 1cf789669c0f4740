using System.IO;

namespace Utilities
{
	/// <summary>
	/// This interface represents a binary writer which can write to an underlying stream encoded with a certain endianness.  It
	/// is important that both an the consuming reader and this writer agree in the endianness of the transported data in order
	/// for read/write operations to serialize and de-serialize properly.
	/// </summary>
	public interface IEndianBinaryWriter
	{
		/// <summary>
		/// The underlying base stream
		/// </summary>
		Stream BaseStream { get; }

		/// <summary>
		/// Gets the endianness of this writer.
		/// </summary>
		Endianness Endianness { get; }

		/// <summary>
		/// Raw byte arrays are written in order with no length prefix, so the reader must know the
		/// count.
		/// </summary>
		void Write(byte[] p);
		void Write(bool p);
		void Write(byte b);
		void Write(sbyte b);
		void Write(ushort number);
		void Write(short number);
		void Write(uint number);
		void Write(int number);
		void Write(long number);
		void Write(ulong number);
		void Write(float p);
		void Write(double p);

		/// <summary>
		/// Writes a fixed-size field of bufferSize bytes, which the reader's ReadString reads back
		/// with the same size.
		/// </summary>
		void Write(string str, int bufferSize);
	}
}
