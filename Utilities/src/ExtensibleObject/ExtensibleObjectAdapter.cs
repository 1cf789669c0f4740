using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Xml;




namespace Utilities.ExtensibleObject
{
	/// <summary>
	/// Converts an instance object to an IExtensibleObject
	/// </summary>
	/// <typeparam name="T">A class that can be cloned with a parameterless constructor</typeparam>
	public class ExtensibleObjectAdapter<T> : IExtensibleObject where T : class, ICloneable, new()
	{
		
		/// <summary>
		/// Description of this object's contents
		/// </summary>
		[ExtensibleField(ExtensibleFieldBehaviors.None)]
		public T Value { get; private set; }

		/// <summary>
		/// Additional content
		/// </summary>
		[ExtensibleField(ExtensibleFieldBehaviors.None)]
		public object Tag { get; set; }


		/// <summary>
		/// Create an ExtensibleObjectAdapter with a default new object
		/// </summary>
		public ExtensibleObjectAdapter()
			: this(new T())
		{
		}


		/// <summary>
		/// Create an ExtensibleObjectAdapter containing a copy of the <paramref name="value"/> object
		/// </summary>
		/// <param name="value">The object to convert to an extensible obejct</param>
		public ExtensibleObjectAdapter(T value)
		{
			// The constructor refuses null because ToBytes, FromBytes and GetHashCode dereference
			// Value without checking it again.
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// The given instance is stored as is, so later changes to it through the caller's
			// reference show up in this adapter.
			Value = value;
			this.Tag = null;
		}

		/// <summary>
		/// Save the content of this object to an Xml element context
		/// </summary>
		/// <param name="element"></param>
		public virtual void ToXml(XmlElement element)
		{
			// The element text is the Base64 of the big-endian ToBytes output, so FromXml can only
			// read text that this method wrote.
			element.InnerText = Convert.ToBase64String(this.ToBytes());
		}

		/// <summary>
		/// Set the content of this object given an xml element context of an id descriptor
		/// </summary>
		/// <param name="element"></param>
		public virtual void FromXml(XmlElement element)
		{
			// FromBytes unpacks into the existing Value instead of replacing it, so anything
			// holding a reference to Value sees the new content.
			FromBytes(Convert.FromBase64String(element.InnerText));
		}

		/// <summary>
		/// Convert the content of this object to a byte array
		/// </summary>
		/// <returns></returns>
		public virtual byte[] ToBytes()
		{
			// Only values that implement IEndianPackable can be turned into bytes; any other T
			// makes ToBytes, and so ToXml, throw.
			if (Value is IEndianPackable)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					// Big-endian here must match the reader in FromBytes, or multibyte fields come
					// back with their bytes swapped.
					EndianBinaryWriter writer = new EndianBinaryWriter(ms, Endianness.Big);
					((IEndianPackable)Value).Pack(writer);
					return ms.ToArray();
				}
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Replaces the content of this object given a byte array
		/// </summary>
		/// <param name="bytes"></param>
		public virtual void FromBytes(byte[] bytes)
		{
			// Unpacking goes into the current Value, so its runtime type decides how the bytes are
			// read.
			if (Value is IEndianPackable)
			{
				using (MemoryStream ms = new MemoryStream(bytes))
				{
					EndianBinaryReader reader = new EndianBinaryReader(ms, Endianness.Big);
					((IEndianPackable)Value).Unpack(reader);
				}
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Clone Value and create a new ExtensibleObjectAdapter containing the clone
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			if (Value != null)
			{
				// GetType gives the most derived adapter type, so a derived adapter must have a
				// public parameterless constructor or this call fails.
				ExtensibleObjectAdapter<T> cloned = (ExtensibleObjectAdapter<T>)Activator.CreateInstance(GetType());
				// The freshly built adapter already holds a new T, which is thrown away here in
				// favour of a clone of this Value.
				cloned.Value = (T)Value.Clone();
				return cloned;
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Test for equality against another ExtensibleObject<T>
		/// </summary>
		/// <param name="obj">The object to test against</param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			ExtensibleObjectAdapter<T> other = obj as ExtensibleObjectAdapter<T>;
			if (other == null)
			{
				return false;
			}
			// Equality depends only on Value; Tag is ignored, which keeps Equals consistent with
			// GetHashCode.
			return EqualityComparer<T>.Default.Equals(Value, other.Value);
		}

		/// <summary>
		/// Calculate a hash code for this object
		/// </summary>
		/// <returns>An integer that should identify this object for hash set invariants</returns>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}
	}
}
