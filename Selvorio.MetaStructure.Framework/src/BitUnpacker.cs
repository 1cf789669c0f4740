using System;
using System.IO;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Reads bit fields out of a packed word. StartUnpacking takes bits hi..lo (bit 0 being the
	/// least significant bit of the word) and puts them, right aligned, into a value of byteCount
	/// bytes that Reader then reads in the same byte order.
	/// </summary>
	public class BitUnpacker
	{
		private readonly byte[] data;
		private readonly Endianness endianness;
		private readonly ulong word;

		/// <summary>
		/// Reads the field value prepared by the last StartUnpacking.
		/// </summary>
		public IEndianBinaryReader Reader { get; private set; }

		public BitUnpacker(byte[] data, Endianness endianness)
		{
			if (data == null) { throw new ArgumentNullException("data"); }
			if (data.Length > 8) { throw new ArgumentOutOfRangeException("data", "A packed word cannot be longer than 8 bytes"); }

			this.data = data;
			this.endianness = endianness;
			this.word = BitPacker.FromBytes(data, endianness);
			this.Reader = new EndianBinaryReader(new MemoryStream(new byte[0]), endianness);
		}

		/// <summary>
		/// Prepares Reader to read bits hi..lo as a value of byteCount bytes. When the word that was
		/// read is too short to hold those bits, Reader is left empty, so reading the field fails
		/// with an EndOfStreamException like any other short input.
		/// </summary>
		public void StartUnpacking(int byteCount, int hi, int lo)
		{
			if (byteCount < 1 || byteCount > 8) { throw new ArgumentOutOfRangeException("byteCount"); }
			if (lo < 0 || hi < lo || hi > 63) { throw new ArgumentOutOfRangeException("hi"); }

			byte[] fieldBytes = new byte[0];
			if (hi < this.data.Length * 8)
			{
				ulong value = (this.word >> lo) & BitPacker.Mask(hi - lo + 1);
				fieldBytes = BitPacker.ToBytes(value, byteCount, this.endianness);
			}
			this.Reader = new EndianBinaryReader(new MemoryStream(fieldBytes), this.endianness);
		}
	}
}
