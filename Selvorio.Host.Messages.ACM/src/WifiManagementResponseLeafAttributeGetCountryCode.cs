using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Reply carrying a country code after the base fields. Its own packed part is always exactly
	/// two bytes.
	/// </summary>
	public class WifiManagementResponseLeafAttributeGetCountryCode : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetCountryCode>, IHasByteLength
	{
		#region Properties

		private IList<byte> countryCode;
		public IList<byte> CountryCode
		{
			get { return countryCode; }
			set
			{
				// Assigning the same list instance does nothing and raises no change event.
				if (value == countryCode)
					return;

				if (value == null)
					throw new ArgumentNullException();
				// Any other length is refused, so Pack, Unpack and the byte length of 2 can rely
				// on exactly two entries.
				if (value.Count != 2)
					throw new ArgumentException("List count must be fixed size of 2");
				countryCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CountryCode"));
			}
		}

		public override WifiManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Any other leaf throws. GetCountryCode is accepted but not stored, since the
				// constructor already set it through base.Leaf.
				if (value != WifiManagementLeaf.GetCountryCode)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetCountryCode");
			}
		}

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Default constructor for WifiManagementResponseLeafAttributeGetCountryCode.
		/// Initializes fixed size arrays, and initializes classifier fields.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetCountryCode()
		{
			countryCode = new BoundedList<byte>(typeof(byte), 2, 2);
			// Set through base.Leaf because this type's own Leaf setter only checks the value and
			// never stores it.
			base.Leaf = WifiManagementLeaf.GetCountryCode;
		}

		/// <summary>
		/// Construct a WifiManagementResponseLeafAttributeGetCountryCode from individual fields.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetCountryCode(IEnumerable<byte> countryCode) :
			this()
		{
			// Fills the existing two-entry list in place rather than replacing it through the
			// setter.
			CountryCode.SetEntries(countryCode);
		}

		#endregion Constructors

		#region IEquatable<WifiManagementResponseLeafAttributeGetCountryCode> Members

		/// <summary>
		/// Compares this instance against the parameter 'other' to determine
		/// if they are equivalent.
		/// </summary>
		/// <param name="other">Other object against which to compare.</param>
		/// <returns>True if the objects are functionally equivalent.</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeGetCountryCode other)
		{
			if (other == null)
				return false;
			return
				base.Equals(other) &&
				this.CountryCode.SequenceEqual(other.CountryCode);
		}

		/// <summary>
		/// Compares this instance against a base attribute, which is only
		/// equivalent when it is of this type.
		/// </summary>
		public override bool Equals(WifiManagementResponseLeafAttribute other)
		{
			// IsAssignableFrom also admits subclasses. They then compare through their own
			// override of the typed Equals.
			if (other != null && typeof(WifiManagementResponseLeafAttributeGetCountryCode).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementResponseLeafAttributeGetCountryCode)other);
			return false;
		}

		#endregion IEquatable<WifiManagementResponseLeafAttributeGetCountryCode> Members

		#region Serialization

		/// <summary>
		/// Write this object into the binary data writer.
		/// </summary>
		/// <param name="writer">
		/// Binary data writer.
		/// </param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// Base fields go first, because UnpackClassifiedFields reads only what follows them.
			// The write order must match the read order.
			base.Pack(writer);
			for (int i = 0; i < this.CountryCode.Count; i++)
			{
				writer.Write(this.CountryCode[i]);
			}
		}

		/// <summary>
		/// Creates a deep copy of this instance.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetCountryCode CloneSpecific()
		{
			var o = new WifiManagementResponseLeafAttributeGetCountryCode();

			// Goes through the setter, so the copied list must still hold two entries or the
			// assignment throws.
			o.CountryCode = CountryCode.Clone();

			return o;
		}

		protected override int GetSpecificByteLength()
		{
			// Matches the two bytes Pack writes after the base fields. Keep this in step if the
			// field changes.
			return 2;
		}

		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		/// <summary>
		/// Writes a description of this instance into a StringBuilder object.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Country Code", this.CountryCode, builder, indent, FieldDisplayMode.LongMode);
		}

		/// <summary>
		/// Read the classified message data fields using the endian reader.
		/// Classifiers fields are read from the base class.
		/// </summary>
		/// <param name="reader">Binary data reader.</param>
		/// <returns>Container with errors and the number of bytes successfully unpacked.</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new Unpacker();
			try
			{
				// Overwrites the entries in place, so the list keeps its two slots.
				for (int i = 0; i < this.CountryCode.Count; i++)
					this.CountryCode[i] = reader.ReadByte();
			}
			catch (Exception e)
			{
				// The exception is not rethrown. It is handed to the unpacker under "CountryCode",
				// and entries read before the failure keep their new values.
				unpacker.HandleException(e, "CountryCode", reader.BaseStream);
			}
			return unpacker.Result;
		}

		#endregion Serialization

		#region IMetaInstance Overrides

		/// <summary>
		/// Creates a deep copy of this message instance.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion IMetaInstance Overrides
	}
}
