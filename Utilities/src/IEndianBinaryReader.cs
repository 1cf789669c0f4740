using System;
using System.Linq;
using System.IO;


namespace Utilities
{
	/// <summary>
	/// This interface represents a binary reader which can read from an underlying stream and
	/// dynamically switch between little and big-endian reading reflecting the nature of current transport.
	/// </summary>
	public interface IEndianBinaryReader
	{
		/// <summary>
		/// The underlying base stream
		/// </summary>
		Stream BaseStream { get; }

		/// <summary>
		/// Gets the current reading endianness of this reader.
		/// </summary>
		Endianness Endianness { get; }

		/// <summary>
		/// Returns the next character without moving the position of the stream.
		/// </summary>
		int PeekChar();
		/// <summary>
		/// Reads exactly the number of bytes given, or fewer when the stream ends first.
		/// </summary>
		byte[] ReadBytes(int numBytes);

		/// <summary>
		/// Single-byte values are not affected by endianness.
		/// </summary>
		bool ReadBoolean();
		
		byte ReadByte();
		/// <summary>
		/// Reads an SByte (1-Byte)
		/// </summary>
		/// <returns>signed 1-byte integer</returns>
		sbyte ReadSByte();

		/// <summary>
		/// Reads an UInt16 (2-Byte)
		/// </summary>
		ushort ReadUInt16();
		/// <summary>
		/// Reads an Int16 (2-Byte)
		/// </summary>
		short ReadInt16();

		/// <summary>
		/// Reads an UInt32 (4-Byte)
		/// </summary>
		uint ReadUInt32();
		/// <summary>
		/// Reads an Int32 (4-Byte)
		/// </summary>
		int ReadInt32();

		/// <summary>
		/// Reads an UInt64 (8-Byte)
		/// </summary>
		ulong ReadUInt64();
		/// <summary>
		/// Reads an Int64 (8-Byte)
		/// </summary>
		long ReadInt64();

		/// <summary>
		/// Reads an Single Precision Float (4-Byte)
		/// </summary>
		float ReadSingle();
		/// <summary>
		/// Reads an Double Precision Float (8-Byte)
		/// </summary>
		double ReadDouble();

		/// <summary>
		/// Reads a fixed length string.  All non-zero bytes are returned
		/// </summary>
		/// <param name="bufferSize">The size of the buffer in bytes</param>
		string ReadString(int bufferSize);
	}
}
