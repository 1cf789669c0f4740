/*
 * Models the response for the GetBtMode leaf. It holds a return code byte and a Bluetooth mode
 * byte, written after the base attribute's bytes. Both fields are enums carried as single bytes:
 * Pack casts them to byte, and UnpackClassifiedFields casts each read byte back, in the same
 * order. The descriptor classes let the metadata framework read and write both fields through the
 * public properties, so framework edits raise the same change notifications as direct assignments.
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
	/// Lists the fields for the framework in wire order.
	/// </summary>
	internal class _BluetoothManagementResponseLeafAttributeGetBtMode_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetBtMode>
	{
		public _BluetoothManagementResponseLeafAttributeGetBtMode_Descriptor()
			: base("BluetoothManagementResponseLeafAttributeGetBtMode", "Bluetooth Management Response Leaf Attribute Get Bt Mode", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothManagementResponseLeafAttributeGetBtMode_ReturnCodeFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetBtMode_BtModeFieldDescriptor(),

			};
		}
	}

	internal class BluetoothManagementResponseLeafAttributeGetBtMode_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetBtMode>
	{
		public BluetoothManagementResponseLeafAttributeGetBtMode_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetBtMode parent)
		{
			return parent.ReturnCode;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtMode parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}

	}

	internal class BluetoothManagementResponseLeafAttributeGetBtMode_BtModeFieldDescriptor : FieldDescriptor<AcmBtMode, BluetoothManagementResponseLeafAttributeGetBtMode>
	{
		public BluetoothManagementResponseLeafAttributeGetBtMode_BtModeFieldDescriptor() : base("BtMode", "Bt Mode", "") { }

		public override AcmBtMode GetValue(BluetoothManagementResponseLeafAttributeGetBtMode parent)
		{
			return parent.BtMode;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetBtMode parent, AcmBtMode value)
		{
			parent.BtMode = value;
		}

	}

	public class BluetoothManagementResponseLeafAttributeGetBtMode : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetBtMode>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		private AcmBtMode btMode;

		public BluetoothManagementResponseLeafAttributeGetBtMode()
			: base()
		{
			this.returnCode = AcmReturnCode.Success;
			// The defaults Success and Slave are set on the fields directly, so construction
			// raises no notifications. Leaf is assigned through base because this class's Leaf
			// setter stores nothing.
			this.btMode = AcmBtMode.Slave;
			base.Leaf = BluetoothManagementLeaf.GetBtMode;
		}

		public BluetoothManagementResponseLeafAttributeGetBtMode(AcmReturnCode returnCode, AcmBtMode btMode)
			: this()
		{
			// Runs after the default constructor has fixed the leaf, so notifications fire only
			// for values that differ from Success and Slave.
			this.ReturnCode = returnCode;
			this.BtMode = btMode;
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

		public AcmBtMode BtMode
		{
			get
			{
				return this.btMode;
			}
			set
			{
				// Returning early on an equal mode keeps PropertyChanged from firing when nothing
				// changes.
				if ( value == this.BtMode )
				{
					return;
				}
				this.btMode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtMode"));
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
				// Only the current leaf is accepted, as a no-op, and any other value throws.
				if ( value != BluetoothManagementLeaf.GetBtMode )
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtMode");
				}
			}
		}

		#region Clone, equals and hashcode support

		public virtual bool Equals(BluetoothManagementResponseLeafAttributeGetBtMode other)
		{
			if ( other == null )
			{
				return false;
			}
			else
			{
				// The base comparison plus value comparison of both enum fields decides equality.
				return
					base.Equals(other)
					&&
					this.ReturnCode.Equals(other.ReturnCode)
					&&
					this.BtMode.Equals(other.BtMode)
				;
			}
		}

		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			// Accepts this type and its subclasses, and any other attribute kind or null gives
			// false.
			if ( other != null
			     &&
			     (typeof(BluetoothManagementResponseLeafAttributeGetBtMode).IsAssignableFrom(other.GetType()))
			   )
			{
				return this.Equals((BluetoothManagementResponseLeafAttributeGetBtMode)other);
			}
			else
			{
				return false;
			}
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			// The two payload bytes follow the base bytes in the same order UnpackClassifiedFields
			// reads them.
			base.Pack(writer);	

			writer.Write((byte)this.ReturnCode);
			writer.Write((byte)this.BtMode);
		}

		public BluetoothManagementResponseLeafAttributeGetBtMode CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeGetBtMode result = new BluetoothManagementResponseLeafAttributeGetBtMode();

			result.ReturnCode = this.ReturnCode;
			result.BtMode = this.BtMode;
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			// The bytes added after the base part are 1 + 1 = 2.
			int result = 0;
			result += 1;	// ReturnCode
			result += 1;	// BtMode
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
			PrintableBase.PrintField("Bt Mode", this.BtMode, builder, indent, FieldDisplayMode.Value);
		}

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// Each field gets its own try block, so a failed read is reported to the Unpacker
			// under that field's name and the next field is still attempted.
			Unpacker unpacker = new Unpacker();
			try
			{
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			try
			{
				// Any byte value is cast to AcmBtMode without checking that it is a defined
				// member.
				this.BtMode = (AcmBtMode)reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "BtMode", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override Object Clone()
		{
			// Returns a copy of this concrete type for callers that only hold an Object.
			return this.CloneSpecific();
		}
		#endregion
	}
}
