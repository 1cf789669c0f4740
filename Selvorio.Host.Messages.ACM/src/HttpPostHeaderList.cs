/*
 * Represents one HTTP header entry as a header type byte followed by a length-prefixed run of raw
 * value bytes. The length is never stored: ValueLength is derived from Value.Count, so Pack and
 * GetByteLength always reflect the current list. ValidatedUnpack reads the length prefix only to
 * know how many bytes to pull into Value. Pack, GetByteLength and ValidatedUnpack share the layout
 * of one type byte, a two-byte count and then the bytes. The class reports little-endian byte
 * order through GetEndianness.
 */
using System;
namespace Selvorio.Host.Messages.ACM
{
	public class HttpPostHeaderList : global::Selvorio.MetaStructure.Framework.PackableNotifyBase, global::Selvorio.MetaStructure.Framework.IPackableType, global::Selvorio.MetaStructure.Framework.ICustomType, global::System.ICloneable, global::Selvorio.MetaStructure.Framework.IGetDescription, global::Selvorio.MetaStructure.Framework.IBytePackable, global::Utilities.IEndianPackable, global::Utilities.IEndianWritable, global::Utilities.IEndianReadable, global::Utilities.IValidatedUnpackable, global::Utilities.IHasByteLength, global::System.IEquatable<global::Selvorio.Host.Messages.ACM.HttpPostHeaderList>
	{
		private global::Selvorio.Host.Messages.ACM.HttpPostHeaderType headerType;

		private global::System.Collections.Generic.IList<byte> value;

		/// <summary>
		/// Defaults to the Allow header type and an empty BoundedList.
		/// </summary>
		public HttpPostHeaderList()
		{
			this.headerType = global::Selvorio.Host.Messages.ACM.HttpPostHeaderType.Allow;
			this.value = new global::Selvorio.MetaStructure.Framework.BoundedList<byte>();
		}

		/// <summary>
		/// Appends the given bytes to the default empty list rather than adopting the caller's
		/// sequence as Value.
		/// </summary>
		public HttpPostHeaderList(global::Selvorio.Host.Messages.ACM.HttpPostHeaderType headerType, global::System.Collections.Generic.IEnumerable<byte> value) : this()
		{
			this.HeaderType = headerType;
			global::Utilities.ListOps.AddRange<byte>(this.Value, value);
		}

		public HttpPostHeaderList(global::Selvorio.Host.Messages.ACM.HttpPostHeaderType headerType, params byte[] value) : this()
		{
			this.HeaderType = headerType;
			global::Utilities.ListOps.AddRange<byte>(this.Value, value);
		}

		public global::Selvorio.Host.Messages.ACM.HttpPostHeaderType HeaderType
		{
			get
			{
				return this.headerType;
			}

			set
			{
				if (value == this.HeaderType)
				{
					return;
				}

				this.headerType = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("HeaderType"));
			}
		}

		/// <summary>
		/// Derived from the list count with a ushort cast. In an unchecked context this keeps only
		/// the low 16 bits, so 65,536 bytes would report 0.
		/// </summary>
		public ushort ValueLength
		{
			get
			{
				return (ushort)this.Value.Count;
			}
		}

		public global::System.Collections.Generic.IList<byte> Value
		{
			get
			{
				return this.value;
			}

			// Reassigning the same list does nothing, and null throws ArgumentNullException, so
			// Value is never null. Any other list is stored by reference.
			set
			{
				if (object.ReferenceEquals(value, this.Value))
				{
					return;
				}

				if (value == null)
				{
					throw new global::System.ArgumentNullException();
				}

				this.value = value;
				this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Value"));
			}
		}

		/// <summary>
		/// ValueLength is left out of the comparison because it follows from Value. The bytes are
		/// compared in order with SequenceEqual.
		/// </summary>
		public virtual bool Equals(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return object.Equals(this.HeaderType, other.HeaderType) && global::System.Linq.Enumerable.SequenceEqual((global::System.Collections.Generic.IEnumerable<byte>)this.Value, (global::System.Collections.Generic.IEnumerable<byte>)other.Value);
		}

		/// <summary>
		/// Writes the type byte, then the count as a ushort, then every value byte. For example,
		/// two value bytes produce 1 + 2 + 2 = 5 bytes.
		/// </summary>
		public override void Pack(global::Utilities.IEndianBinaryWriter writer)
		{
			writer.Write((byte)this.HeaderType);
			writer.Write(this.ValueLength);
			for (int i_1 = 0; i_1 < this.Value.Count; i_1++)
			{
				writer.Write(this.Value[i_1]);
			}
		}

		/// <summary>
		/// The copy receives the list returned by ListOps.Clone, assigned through the Value setter.
		/// </summary>
		public global::Selvorio.Host.Messages.ACM.HttpPostHeaderList Clone()
		{
			global::Selvorio.Host.Messages.ACM.HttpPostHeaderList other = new global::Selvorio.Host.Messages.ACM.HttpPostHeaderList();
			other.HeaderType = this.HeaderType;
			other.Value = global::Utilities.ListOps.Clone<byte>(this.Value);
			return other;
		}

		/// <summary>
		/// Counts one type byte, two length bytes and one byte per value byte. Five value bytes
		/// give 1 + 2 + 5 = 8.
		/// </summary>
		public int GetByteLength()
		{
			int length_0 = 0;
			length_0 += 1;
			length_0 += 2;
			length_0 += this.Value.Count;
			return length_0;
		}

		int global::Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		public override void WriteDescription(global::System.Text.StringBuilder builder, string indent)
		{
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Header Type", this.HeaderType, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Value Length", this.ValueLength, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Value", this.Value, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
		}

		protected override global::Utilities.Endianness GetEndianness()
		{
			return global::Utilities.Endianness.LittleEndian;
		}

		/// <summary>
		/// Each read has its own try block, so a failure is passed to the unpacker under the
		/// field's name instead of propagating from here.
		/// </summary>
		public override global::Utilities.ValidatedUnpackResult ValidatedUnpack(global::Utilities.IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
			try
			{
				this.HeaderType = (global::Selvorio.Host.Messages.ACM.HttpPostHeaderType)reader.ReadByte();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "HeaderType", reader.BaseStream);
			}

			// Starts at zero, so if the length read fails the loop below adds nothing and Value
			// ends up empty.
			ushort count_0 = 0;
			try
			{
				count_0 = reader.ReadUInt16();
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "ValueLength", reader.BaseStream);
			}

			try
			{
				// Clears old contents first so unpacking into a reused object replaces rather than
				// appends. If a byte read fails partway through the loop, the bytes read so far
				// stay in Value.
				this.Value.Clear();
				while (this.Value.Count < count_0)
				{
					byte obj_0 = (byte)reader.ReadByte();
					this.Value.Add(obj_0);
				}
			}

			catch (System.Exception ex)
			{
				unpacker.HandleException(ex, "Value", reader.BaseStream);
			}

			return unpacker.Result;
		}

		/// <summary>
		/// Satisfies ICloneable by returning the typed clone.
		/// </summary>
		object global::System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
