/*
 * Base for objects that serialize to and from bytes in a byte order the subclass chooses. The
 * byte-array overloads of Pack, Unpack and ValidatedUnpack wrap a MemoryStream in an endian writer
 * or reader and hand it to the stream overloads. Unpack runs ValidatedUnpack and throws if the
 * result holds an error.
 */
using System;
using System.IO;
using System.Linq;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public abstract class PackableBase : PrintableBase, IBytePackable
	{
		protected class Unpacker
		{
			public ValidatedUnpackResult Result { get; private set; }

			public Unpacker()
				: this(new ValidatedUnpackResult())
			{
			}

			public Unpacker(ValidatedUnpackResult result)
			{
				this.Result = result;
			}

			/// <summary>
			/// Turns an exception raised while reading a field into an error recorded against
			/// fieldName. End-of-stream errors are kept apart; every other exception,
			/// ValidatedUnpackException or not, becomes an out-of-range error.
			/// </summary>
			public void HandleException(Exception ex, string fieldName, Stream stream)
			{
				if (ex is EndOfStreamException)
				{
					this.Result.AddEndOfStreamError(fieldName, ex.Message);
					// there won't be any more data as long as we're seekable
					if (stream.CanSeek) { stream.Seek(0, SeekOrigin.End); }
				}
				else if (ex is ValidatedUnpackException)
				{
					this.Result.AddFieldOutOfRangeError(fieldName, ex.Message);
				}
				else
				{
					// IndexOutOfBounds, etc
					this.Result.AddFieldOutOfRangeError(fieldName, ex.Message);
				}
			}
		}

		public PackableBase()
		{
		}

		protected abstract Endianness GetEndianness();

		public abstract void Pack(IEndianBinaryWriter writer);

		public byte[] Pack()
		{
			using (var stream = new MemoryStream())
			{
				var unpacker = new EndianBinaryWriter(stream, this.GetEndianness());
				this.Pack(unpacker);

				// ToArray copies all written bytes whatever the stream position, and it runs
				// before the using block disposes the stream.
				return stream.ToArray();
			}
		}

		public void Unpack(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				var unpacker = new EndianBinaryReader(stream, this.GetEndianness());
				this.Unpack(unpacker);
			}
		}

		public ValidatedUnpackResult ValidatedUnpack(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				var unpacker = new EndianBinaryReader(stream, this.GetEndianness());
				return this.ValidatedUnpack(unpacker);
			}
		}


		public abstract ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader);

		/// <summary>
		/// Subclasses implement only ValidatedUnpack; this default builds the throwing variant from
		/// it.
		/// </summary>
		public virtual void Unpack(IEndianBinaryReader reader)
		{
			var result = this.ValidatedUnpack(reader);
			result.ThrowExceptionIfError();
		}
	}
}
