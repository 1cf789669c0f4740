/*
 * Writes binary data in a chosen byte order on top of BinaryWriter, mirroring the reader. Integers
 * go through IPAddress.HostToNetworkOrder when the order is Big, and floats are byte-reversed when
 * the chosen order differs from the host's. Fixed-length UTF-8 strings are written for
 * ReadString(bufferSize).
 */
using System;
using System.IO;
using System.Net;

namespace Utilities
{
	/// <summary>
	/// Always writes with Endianness.Big.
	/// </summary>
	[Obsolete]
    public class BigEndianBinaryWriter : EndianBinaryWriter
    {
        public BigEndianBinaryWriter(Stream stream)
			:base(stream, Endianness.Big)
        {
		}
    }

	public class EndianBinaryWriter : BinaryWriter, IEndianBinaryWriter
	{
		public Endianness Endianness { get; private set; }
		private Boolean IsSwapped { get { return BitConverter.IsLittleEndian != (Endianness == Endianness.Little); } }

		/// <summary>
		/// Writes in network order (big-endian).
		/// </summary>
		public EndianBinaryWriter(Stream stream)
			: this(stream, Endianness.Network)
		{
		}

		public EndianBinaryWriter(Stream stream, Endianness endianness)
			: base(stream)
		{
			Endianness = endianness;
		}
		public override void Write(Int16 number)
		{
			// HostToNetworkOrder puts the value's bytes in big-endian order before the base writer
			// emits it.
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder(number)); }
			else { base.Write(number); }
		}
		public override void Write(Int32 number)
		{
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder(number)); }
			else { base.Write(number); }
		}
		public override void Write(Int64 number)
		{
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder(number)); }
			else { base.Write(number); }
		}
		public override void Write(UInt16 number)
		{
			// The cast to a signed type of the same width keeps the bits, so large unsigned values
			// round-trip.
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder((short)number)); }
			else { base.Write(number); }
		}
		public override void Write(UInt32 number)
		{
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder((int)number)); }
			else { base.Write(number); }
		}
		public override void Write(UInt64 number)
		{
			if (Endianness == Endianness.Big) { base.Write(IPAddress.HostToNetworkOrder((long)number)); }
			else { base.Write(number); }
		}
		public override void Write(float value)
		{
			if (IsSwapped)
			{
				byte[] buffer = BitConverter.GetBytes(value);
				Array.Reverse(buffer);
				// Write(byte[]) emits the reversed bytes as they are.
				this.Write(buffer);
			}
			else
			{
				base.Write(value);
			}
		}
		public override void Write(double value)
		{
			if (IsSwapped)
			{
				byte[] buffer = BitConverter.GetBytes(value);
				Array.Reverse(buffer);
				this.Write(buffer);
			}
			else
			{
				base.Write(value);
			}
		}
		/// <summary>
		/// Writes no length prefix. The UTF-8 bytes are resized to bufferSize, so shorter text is
		/// zero-padded ("hi" with 4 becomes 68 69 00 00) and longer text is cut, possibly in the
		/// middle of a multi-byte character.
		/// </summary>
		public void Write(string str, int bufferSize)
		{
			byte[] buffer = System.Text.Encoding.UTF8.GetBytes(str);
			Array.Resize(ref buffer, bufferSize);
			this.Write(buffer);
		}

	}
}
