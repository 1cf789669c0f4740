using System;
using System.IO;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Packs bit fields into a word of a fixed number of bytes. Each field is written to Writer
	/// (after ResetData), then ApplyToBits ORs that value into bits hi..lo of the word, bit 0 being
	/// the least significant bit of the word. Data gives the word in the chosen byte order.
	/// </summary>
	public class BitPacker
	{
		private readonly int byteCount;
		private readonly Endianness endianness;
		private readonly MemoryStream scratch;
		private ulong word;

		/// <summary>
		/// The writer that takes one field value at a time.
		/// </summary>
		public IEndianBinaryWriter Writer { get; private set; }

		/// <summary>
		/// The packed word, byteCount bytes long.
		/// </summary>
		public byte[] Data
		{
			get { return BitPacker.ToBytes(this.word, this.byteCount, this.endianness); }
		}

		public BitPacker(int byteCount, Endianness endianness)
		{
			if (byteCount < 1 || byteCount > 8) { throw new ArgumentOutOfRangeException("byteCount"); }

			this.byteCount = byteCount;
			this.endianness = endianness;
			this.scratch = new MemoryStream();
			this.Writer = new EndianBinaryWriter(this.scratch, endianness);
		}

		/// <summary>
		/// Clears the field value written so far; the packed word is kept.
		/// </summary>
		public void ResetData()
		{
			((EndianBinaryWriter)this.Writer).Flush();
			this.scratch.SetLength(0);
		}

		/// <summary>
		/// ORs the field value into bits hi..lo of the word. Bits of the value above the width of
		/// the range are dropped, so a field never spills into its neighbours.
		/// </summary>
		public void ApplyToBits(int hi, int lo)
		{
			if (lo < 0 || hi < lo || hi >= this.byteCount * 8) { throw new ArgumentOutOfRangeException("hi", string.Format("Bits {0}..{1} do not fit in {2} byte(s)", hi, lo, this.byteCount)); }

			((EndianBinaryWriter)this.Writer).Flush();
			byte[] fieldBytes = this.scratch.ToArray();
			if (fieldBytes.Length > 8) { throw new InvalidOperationException("A bit field value cannot be longer than 8 bytes"); }

			ulong value = BitPacker.FromBytes(fieldBytes, this.endianness);
			this.word |= (value & BitPacker.Mask(hi - lo + 1)) << lo;
		}

		internal static ulong Mask(int width)
		{
			return width >= 64 ? ulong.MaxValue : (1UL << width) - 1;
		}

		internal static ulong FromBytes(byte[] bytes, Endianness endianness)
		{
			ulong value = 0;
			for (int i = 0; i < bytes.Length; i++)
			{
				// Big endian: the first byte is the most significant one.
				byte b = endianness == Endianness.Little ? bytes[bytes.Length - 1 - i] : bytes[i];
				value = (value << 8) | b;
			}
			return value;
		}

		internal static byte[] ToBytes(ulong value, int byteCount, Endianness endianness)
		{
			var bytes = new byte[byteCount];
			for (int i = 0; i < byteCount; i++)
			{
				// i counts from the least significant byte.
				byte b = (byte)(value >> (8 * i));
				if (endianness == Endianness.Little) { bytes[i] = b; }
				else { bytes[byteCount - 1 - i] = b; }
			}
			return bytes;
		}
	}
}
