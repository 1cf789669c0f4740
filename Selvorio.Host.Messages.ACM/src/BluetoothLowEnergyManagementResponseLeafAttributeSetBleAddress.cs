/*
 * Models the response body for the SetBleAddress leaf of Bluetooth Low Energy management; its only
 * field is a one-byte return code. Pack writes the base part and then that byte, and
 * UnpackClassifiedFields reads the byte back. GetSpecificByteLength reports that single byte. The
 * leaf is fixed at construction, and the Leaf override throws on any attempt to change it. The
 * descriptor classes expose ReturnCode by name and label, reading and writing it through the
 * property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Linq;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM {
	public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress : BluetoothLowEnergyManagementResponseLeafAttribute
		, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress>, IHasByteLength
	{
		#region Constructors

		/// <summary>
		/// Sets the field directly so no PropertyChanged fires during construction. base.Leaf is
		/// assigned because the override setter only validates and never stores.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress()
		{
			returnCode = global::Selvorio.Host.Messages.ACM.AcmReturnCode.Success;
			base.Leaf = global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleAddress;
		}

		/// <summary>
		/// Runs the default constructor first so the leaf is in place, then sets the return code
		/// through its property.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress(global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode)
			: this()
		{
			this.ReturnCode = returnCode;
		}

		#endregion

		#region Data

		private global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode;
		#endregion

		#region Properties

		public global::Selvorio.Host.Messages.ACM.AcmReturnCode ReturnCode
		{
			get { return this.returnCode; }
			set
			{
				// A repeated value returns early, so PropertyChanged is raised only on a real
				// change.
				if (value == this.ReturnCode)
				{
					return;
				}
					
				this.returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));    
			}
		}

		public override global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Assigning SetBleAddress again is accepted and changes nothing. Any other leaf
				// throws MetaStructureFrameworkOperationException.
				if (value != global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleAddress)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleAddress");
				}
			}
		}
		#endregion

		#region Equals Operators

		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}
			
			// Requires both the base parts and the return codes to match.
			return (base.Equals(other) 
				&& ReturnCode.Equals(other.ReturnCode)
			);
		}

		public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
		{
			// Null, and any object that is neither this type nor derived from it, gives false.
			if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress) other);
			}
			
			return false;
		}

		#endregion

		#region Packers / Unpackers

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Writes the enum as a single byte; this is the 1 reported by GetSpecificByteLength.
			writer.Write((byte) this.ReturnCode);
		}
		#endregion

		#region Clone Specific

		public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress CloneSpecific()
		{
			BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress newItem = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress();
			newItem.ReturnCode = this.ReturnCode;
			return (newItem);
		}

		#endregion

		#region Length Query

		protected override int GetSpecificByteLength()
		{
			// Counts only the return code byte that this class adds after base.Pack.
			int length = 1;

			return (length);
		}

		int IHasByteLength.IGetByteLength()
		{
			return (GetByteLength());
		}
		#endregion

		#region Description

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
		}
		#endregion

		#region Unpacker

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// A failed read is passed to the unpacker with the field name and the stream, and the
			// unpacker's result is returned. Any byte is accepted as an AcmReturnCode, named or
			// not.
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			
			try
			{
				byte field_ReturnCode = reader.ReadByte();
				this.ReturnCode = (global::Selvorio.Host.Messages.ACM.AcmReturnCode) (field_ReturnCode);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			return(unpacker.Result);
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

	}
	
	internal class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress>
	{
		public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress", "Bluetooth Low Energy Management Response Leaf Attribute Set Ble Address", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return(new IFieldDescriptor[] {
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress_ReturnCodeFieldDescriptor(), 
			});
		}
	}

	/// <summary>
	/// Gets and sets the value through ReturnCode, so the setter's change check and PropertyChanged
	/// event apply.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress_ReturnCodeFieldDescriptor : FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress  parent)
		{
			return (parent.ReturnCode);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress  parent, global::Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}	
}
