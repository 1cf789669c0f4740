/*
 * Reads binary data in a chosen byte order on top of BinaryReader. Integers are passed through
 * IPAddress.NetworkToHostOrder only when the order is Big. Floats are byte-reversed when IsSwapped
 * reports that the chosen order differs from the machine's.
 */
using System;
using System.IO;
using System.Net;

namespace Utilities
{
	public class EndianBinaryReader : BinaryReader, IEndianBinaryReader
	{
		public Endianness Endianness { get; private set; }
		/// <summary>
		/// True when the chosen order does not match BitConverter's host order.
		/// </summary>
		private Boolean IsSwapped { get { return BitConverter.IsLittleEndian != (Endianness == Endianness.Little); } }

		public EndianBinaryReader(Stream stream, Endianness endianness)
			: base(stream)
		{
			Endianness = endianness;
		}

		public override int PeekChar()
		{
			return base.PeekChar();
		}
		public override short ReadInt16()
		{
			if (Endianness == Endianness.Big)
			{
				return IPAddress.NetworkToHostOrder(base.ReadInt16());
			}
			else
			{
				return base.ReadInt16();
			}
		}
		public override int ReadInt32()
		{
			if (Endianness == Endianness.Big)
			{
				return IPAddress.NetworkToHostOrder(base.ReadInt32());
			}
			else
			{
				return base.ReadInt32();
			}
		}
		public override long ReadInt64()
		{
			if (Endianness == Endianness.Big)
			{
				return IPAddress.NetworkToHostOrder(base.ReadInt64());
			}
			else
			{
				return base.ReadInt64();
			}
		}
		public override ushort ReadUInt16()
		{
			if (Endianness == Endianness.Big)
			{
				// Unsigned values are read as signed ones of the same width and cast back, which
				// keeps the bit pattern.
				return (ushort)IPAddress.NetworkToHostOrder(base.ReadInt16());
			}
			else
			{
				return base.ReadUInt16();
			}
		}
		public override uint ReadUInt32()
		{
			if (Endianness == Endianness.Big)
			{
				return (uint)IPAddress.NetworkToHostOrder(base.ReadInt32());
			}
			else
			{
				return base.ReadUInt32();
			}
		}
		public override ulong ReadUInt64()
		{
			if (Endianness == Endianness.Big)
			{
				return (ulong)IPAddress.NetworkToHostOrder(base.ReadInt64());
			}
			else
			{
				return base.ReadUInt64();
			}
		}
		public override float ReadSingle()
		{
			if (IsSwapped)
			{
				// Reverses the raw bytes into host order before decoding.
				var data = base.ReadBytes(4);
				Array.Reverse(data);
				return BitConverter.ToSingle(data, 0);
			}
			else
			{
				return base.ReadSingle();
			}
		}
		public override double ReadDouble()
		{
			if (IsSwapped)
			{
				var data = base.ReadBytes(8);
				Array.Reverse(data);
				return BitConverter.ToDouble(data, 0);
			}
			else
			{
				return base.ReadDouble();
			}
		}
		/// <summary>
		/// Reads exactly bufferSize bytes as UTF-8. Zero padding written by the matching writer
		/// comes back as '\0' characters.
		/// </summary>
		public string ReadString(int bufferSize)
		{
			return System.Text.Encoding.UTF8.GetString(this.ReadBytes(bufferSize));
		}
	}
}
