/*
 * Models the response for the GetBtMfiEapName leaf. It holds a return code byte, a one-byte
 * length, and then that many name bytes, all written after the base attribute's bytes. The length
 * is never stored: EapNameLength always returns the current Count of the EapNameString list. Pack,
 * GetSpecificByteLength and WriteDescription all derive the length from the list, while
 * UnpackClassifiedFields reads it from the wire only to learn how many bytes to consume. The
 * descriptor classes expose the fields to the metadata framework through the public properties,
 * with the length marked read-only and linked to the list as its count field.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Lists the fields for the framework in wire order: return code, length, then name bytes.
	/// </summary>
	internal class _BluetoothManagementResponseLeafAttributeGetBtMfiEapName_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBtMfiEapName>
	{
		public _BluetoothManagementResponseLeafAttributeGetBtMfiEapName_Descriptor()
			: base("BluetoothManagementResponseLeafAttributeGetBtMfiEapName", "Bluetooth Management Response Leaf Attribute Get Bt Mfi EAP Name", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothManagementResponseLeafAttributeGetBtMfiEapName_ReturnCodeFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameLengthFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameStringFieldDescriptor(),

			};
		}
	}

	internal class BluetoothManagementResponseLeafAttributeGetBtMfiEapName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBtMfiEapName>
	{
		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBtMfiEapName parent)
		{
			return parent.ReturnCode;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtMfiEapName parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}

	}

	internal class BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameLengthFieldDescriptor : FieldDescriptor<Byte, BluetoothManagementResponseLeafAttributeGetBtMfiEapName>
	{
		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameLengthFieldDescriptor() : base("EapNameLength", "EAP Name Length", "") { }

		/// <summary>
		/// The 0 to 127 range is metadata only, because the EapNameLength getter just casts the
		/// list Count to a byte.
		/// </summary>
		public override Boolean HasMaximumValue { get { return true; } }
		public override Byte MaximumValue { get { return 127; } }
		public override Boolean HasMinimumValue { get { return true; } }
		public override Byte MinimumValue { get { return 0; } }
		/// <summary>
		/// No SetValue is overridden because the value is derived from the list, and the framework
		/// is told it cannot set it.
		/// </summary>
		public override Boolean CanSetValue { get { return false; } }
		public override Byte GetValue(BluetoothManagementResponseLeafAttributeGetBtMfiEapName parent)
		{
			return parent.EapNameLength;
		}

	}

	internal class BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameStringFieldDescriptor : FieldDescriptor<IList<Byte>, BluetoothManagementResponseLeafAttributeGetBtMfiEapName>
	{
		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameStringFieldDescriptor() : base("EapNameString", "EAP Name String", "") { }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Sequence; } }
		public override IListFieldInfo GetListInfo()
		{
			// Links the length descriptor to the list as its count source, and the other
			// ListFieldInfo arguments are left null.
			return new ListFieldInfo<Byte>(null, null, new BluetoothManagementResponseLeafAttributeGetBtMfiEapName_EapNameLengthFieldDescriptor(), null);
		}

		public override IList<Byte> GetValue(BluetoothManagementResponseLeafAttributeGetBtMfiEapName parent)
		{
			return parent.EapNameString;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtMfiEapName parent, IList<Byte> value)
		{
			parent.EapNameString = value;
		}

	}

	public class BluetoothManagementResponseLeafAttributeGetBtMfiEapName : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBtMfiEapName>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		/// <summary>
		/// Starts as an empty BoundedList, and the setter rejects null, so the EapNameString
		/// property never returns null.
		/// </summary>
		private IList<Byte> eapNameString;

		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName()
			: base()
		{
			this.returnCode = AcmReturnCode.Success;
			this.eapNameString = new BoundedList<Byte>();
			base.Leaf = BluetoothManagementLeaf.GetBtMfiEapName;
		}

		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName(AcmReturnCode returnCode, IEnumerable<Byte> eapNameString)
			: this()
		{
			// The bytes are appended to the empty list made by the default constructor, bypassing
			// the EapNameString setter and its notification.
			this.ReturnCode = returnCode;
			this.EapNameString.AddRange(eapNameString);
		}

		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName(AcmReturnCode returnCode, params Byte[] eapNameString)
			: this()
		{
			this.ReturnCode = returnCode;
			this.EapNameString.AddRange(eapNameString);
		}

		public AcmReturnCode ReturnCode
		{
			get
			{
				return this.returnCode;
			}
			set
			{
				if ( value == this.ReturnCode )
				{
					return;
				}
				this.returnCode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public Byte EapNameLength
		{
			get
			{
				// Recomputed from the list on every read, so a 5-byte name gives 5.
				return (Byte)this.EapNameString.Count;
			}
		}

		public IList<Byte> EapNameString
		{
			get
			{
				return this.eapNameString;
			}
			set
			{
				// This is a reference comparison. Assigning the same list does nothing, while a
				// different list with equal contents still replaces the field and raises
				// PropertyChanged.
				if ( value == this.EapNameString )
				{
					return;
				}
				// Since the field is never null, a null value always passes the identity check
				// above and is then rejected here.
				if ( value == null )
				{
					throw new ArgumentNullException();
				}
				this.eapNameString = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("EapNameString"));
			}
		}

		public override BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if ( value != BluetoothManagementLeaf.GetBtMfiEapName )
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtMfiEapName");
				}
			}
		}

		#region Clone, equals and hashcode support

		public virtual bool Equals(BluetoothManagementResponseLeafAttributeGetBtMfiEapName other)
		{
			if ( other == null )
			{
				return false;
			}
			else
			{
				// SequenceEqual compares the name bytes element by element, so separate lists
				// holding the same bytes count as equal.
				return
					base.Equals(other)
					&&
					this.ReturnCode.Equals(other.ReturnCode)
					&&
					this.EapNameString.SequenceEqual(other.EapNameString)
				;
			}
		}

		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			if ( other != null
			     &&
			     (typeof(BluetoothManagementResponseLeafAttributeGetBtMfiEapName).IsAssignableFrom(other.GetType()))
			   )
			{
				return this.Equals((BluetoothManagementResponseLeafAttributeGetBtMfiEapName)other);
			}
			else
			{
				return false;
			}
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);	

			writer.Write((byte)this.ReturnCode);
			// The length byte is taken from the list Count at packing time, and the loop then
			// writes one byte per list element.
			writer.Write((byte)this.EapNameLength);
			for ( int listIndex = 0 ; listIndex < (int)this.EapNameString.Count ; ++listIndex )
			{
				writer.Write((byte)this.EapNameString[listIndex]);
			}
		}

		public BluetoothManagementResponseLeafAttributeGetBtMfiEapName CloneSpecific()
		{
			// Assigns the result of Clone on the list rather than the same list reference,
			// replacing the empty list the default constructor created.
			BluetoothManagementResponseLeafAttributeGetBtMfiEapName result = new BluetoothManagementResponseLeafAttributeGetBtMfiEapName();

			result.ReturnCode = this.ReturnCode;
			result.EapNameString = this.EapNameString.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			// For example, a 5-byte name gives 1 + 1 + 5 = 7 bytes after the base part.
			int result = 0;
			result += 1;	// ReturnCode
			result += 1;	// EapNameLength
			result += (int)this.EapNameString.Count;
			return result;
		}

		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Value);
			PrintableBase.PrintField("EAP Name Length", this.EapNameLength, builder, indent, FieldDisplayMode.Value);
			PrintableBase.PrintField("EAP Name String", this.EapNameString, builder, indent, FieldDisplayMode.Sequence);
		}

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Unpacker unpacker = new Unpacker();
			try
			{
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			// Starts at 0, so if reading the length fails, the loop below reads no name bytes and
			// the list ends up empty.
			Byte eapNameLength = 0;
			try
			{
				eapNameLength = reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "EapNameLength", reader.BaseStream);
			}
			try
			{
				// Clearing first makes unpacking into a reused instance replace its earlier
				// contents instead of appending to them. The loop then reads exactly eapNameLength
				// bytes, for example 3 reads for a length of 3.
				this.EapNameString.Clear();
				while ( this.EapNameString.Count < eapNameLength )
				{
					Byte value = reader.ReadByte();
					this.EapNameString.Add(value);
				}
			}
			catch ( Exception exception )
			{
				// If a read fails partway through the name, the bytes read so far stay in the
				// list.
				unpacker.HandleException(exception, "EapNameString", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override Object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
	}
}
