/*
 * Models the response for the GetBtDiscoverability leaf. It holds a return code byte and one
 * signed discoverability byte, which are written after whatever the base attribute packs. The
 * internal descriptor classes expose both fields to the metadata framework by name. They read and
 * write through the public properties, so an edit made through a descriptor raises the same change
 * notification as a direct assignment. Pack and UnpackClassifiedFields must handle the fields in
 * the same order, and GetSpecificByteLength must equal the number of bytes Pack writes after the
 * base part.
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
	/// Lists this response's fields for the framework in wire order, and GetFields builds new
	/// descriptor instances on every call.
	/// </summary>
	internal class _BluetoothManagementResponseLeafAttributeGetBtDiscoverability_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBtDiscoverability>
	{
		public _BluetoothManagementResponseLeafAttributeGetBtDiscoverability_Descriptor()
			: base("BluetoothManagementResponseLeafAttributeGetBtDiscoverability", "Bluetooth Management Response Leaf Attribute Get Bt Discoverability", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothManagementResponseLeafAttributeGetBtDiscoverability_ReturnCodeFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetBtDiscoverability_BtDiscoverabilityFieldDescriptor(),

			};
		}
	}

	internal class BluetoothManagementResponseLeafAttributeGetBtDiscoverability_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBtDiscoverability>
	{
		public BluetoothManagementResponseLeafAttributeGetBtDiscoverability_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBtDiscoverability parent)
		{
			return parent.ReturnCode;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtDiscoverability parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}

	}

	internal class BluetoothManagementResponseLeafAttributeGetBtDiscoverability_BtDiscoverabilityFieldDescriptor : FieldDescriptor<sbyte, BluetoothManagementResponseLeafAttributeGetBtDiscoverability>
	{
		public BluetoothManagementResponseLeafAttributeGetBtDiscoverability_BtDiscoverabilityFieldDescriptor() : base("BtDiscoverability", "Bt Discoverability", "") { }

		/// <summary>
		/// The 0 to 1 range is metadata for framework users only, because the BtDiscoverability
		/// setter accepts any sbyte.
		/// </summary>
		public override Boolean HasMaximumValue { get { return true; } }
		public override sbyte MaximumValue { get { return 1; } }
		public override Boolean HasMinimumValue { get { return true; } }
		public override sbyte MinimumValue { get { return 0; } }
		public override sbyte GetValue(BluetoothManagementResponseLeafAttributeGetBtDiscoverability parent)
		{
			return parent.BtDiscoverability;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtDiscoverability parent, sbyte value)
		{
			parent.BtDiscoverability = value;
		}

	}

	/// <summary>
	/// The classifier is fixed to GetBtDiscoverability at construction, and the Leaf override
	/// refuses any other value, so an instance cannot be retyped to another leaf.
	/// </summary>
	public class BluetoothManagementResponseLeafAttributeGetBtDiscoverability : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBtDiscoverability>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		private sbyte btDiscoverability;

		public BluetoothManagementResponseLeafAttributeGetBtDiscoverability()
			: base()
		{
			// The fields are set directly so that construction raises no change notifications.
			// Leaf is assigned through base because this class's own Leaf setter never stores a
			// value.
			this.returnCode = AcmReturnCode.Success;
			this.btDiscoverability = 0;
			base.Leaf = BluetoothManagementLeaf.GetBtDiscoverability;
		}

		public BluetoothManagementResponseLeafAttributeGetBtDiscoverability(AcmReturnCode returnCode, sbyte btDiscoverability)
			: this()
		{
			this.ReturnCode = returnCode;
			this.BtDiscoverability = btDiscoverability;
		}

		public AcmReturnCode ReturnCode
		{
			get
			{
				return this.returnCode;
			}
			set
			{
				// Returning early on an equal value keeps PropertyChanged from firing for
				// assignments that change nothing.
				if ( value == this.ReturnCode )
				{
					return;
				}
				this.returnCode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public sbyte BtDiscoverability
		{
			get
			{
				return this.btDiscoverability;
			}
			set
			{
				if ( value == this.BtDiscoverability )
				{
					return;
				}
				this.btDiscoverability = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtDiscoverability"));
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
				// Setting the same leaf does nothing and any other value throws, so the stored
				// classifier stays as the constructor set it.
				if ( value != BluetoothManagementLeaf.GetBtDiscoverability )
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtDiscoverability");
				}
			}
		}

		#region Clone, equals and hashcode support

		public virtual bool Equals(BluetoothManagementResponseLeafAttributeGetBtDiscoverability other)
		{
			if ( other == null )
			{
				return false;
			}
			else
			{
				// Combines the base attribute comparison with the two payload fields, and both
				// enum and sbyte Equals compare by value.
				return
					base.Equals(other)
					&&
					this.ReturnCode.Equals(other.ReturnCode)
					&&
					this.BtDiscoverability.Equals(other.BtDiscoverability)
				;
			}
		}

		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			// IsAssignableFrom accepts this type and its subclasses, so any other attribute kind
			// compares unequal instead of failing the cast.
			if ( other != null
			     &&
			     (typeof(BluetoothManagementResponseLeafAttributeGetBtDiscoverability).IsAssignableFrom(other.GetType()))
			   )
			{
				return this.Equals((BluetoothManagementResponseLeafAttributeGetBtDiscoverability)other);
			}
			else
			{
				return false;
			}
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			// The base bytes come first, and the two bytes after them must stay in the order
			// UnpackClassifiedFields reads them.
			base.Pack(writer);	

			writer.Write((byte)this.ReturnCode);
			writer.Write((sbyte)this.BtDiscoverability);
		}

		public BluetoothManagementResponseLeafAttributeGetBtDiscoverability CloneSpecific()
		{
			// The default constructor already sets the fixed leaf, so only the two payload fields
			// need copying.
			BluetoothManagementResponseLeafAttributeGetBtDiscoverability result = new BluetoothManagementResponseLeafAttributeGetBtDiscoverability();

			result.ReturnCode = this.ReturnCode;
			result.BtDiscoverability = this.BtDiscoverability;
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			// Counts only the bytes this class adds after the base part: 1 + 1 = 2.
			int result = 0;
			result += 1;	// ReturnCode
			result += 1;	// BtDiscoverability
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
			PrintableBase.PrintField("Bt Discoverability", this.BtDiscoverability, builder, indent, FieldDisplayMode.Value);
		}

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// Each field is read in its own try block. A failure is handed to the Unpacker
			// together with the field name, reading continues with the next field, and the
			// Unpacker's combined result is returned.
			Unpacker unpacker = new Unpacker();
			try
			{
				// The read byte is cast straight to the enum, with no check that it names a
				// defined member.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			try
			{
				this.BtDiscoverability = reader.ReadSByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "BtDiscoverability", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override Object Clone()
		{
			// Object-typed callers get a copy of this same concrete type through CloneSpecific.
			return this.CloneSpecific();
		}
		#endregion
	}
}
