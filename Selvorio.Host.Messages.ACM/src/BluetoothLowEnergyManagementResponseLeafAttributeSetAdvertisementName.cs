/*
 * Models the response body for the SetAdvertisementName leaf of Bluetooth Low Energy management;
 * its only field is a one-byte return code. Pack writes the base part and then that byte, and
 * UnpackClassifiedFields reads the byte back. GetSpecificByteLength reports the one byte this
 * class adds. The constructor fixes the leaf, and the Leaf override then refuses any other value.
 * A structure descriptor and a field descriptor expose ReturnCode by name and label, reading and
 * writing it through the property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Linq;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM {
	public class BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName : BluetoothLowEnergyManagementResponseLeafAttribute
		, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName>, IHasByteLength
	{
		#region Constructors

		/// <summary>
		/// The field is set directly so construction raises no PropertyChanged. base.Leaf is used
		/// because the override setter in this class never stores anything.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName()
		{
			returnCode = global::Selvorio.Host.Messages.ACM.AcmReturnCode.Success;
			base.Leaf = global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetAdvertisementName;
		}

		/// <summary>
		/// Runs the default constructor first, so the leaf is fixed before the return code is set
		/// through its property.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName(global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode)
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
				// An equal value returns early, so PropertyChanged fires only on a real change.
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
				// Setting SetAdvertisementName again is accepted and does nothing. Any other leaf
				// throws, so an instance cannot be reclassified.
				if (value != global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetAdvertisementName)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetAdvertisementName");
				}
			}
		}
		#endregion

		#region Equals Operators

		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}
			
			// Equal only when the base parts match and the return codes match.
			return (base.Equals(other) 
				&& ReturnCode.Equals(other.ReturnCode)
			);
		}

		public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
		{
			// Null, and any object that is neither this type nor a subclass of it, compares
			// unequal.
			if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName) other);
			}
			
			return false;
		}

		#endregion

		#region Packers / Unpackers

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The enum is narrowed to one byte; this is the 1 counted by GetSpecificByteLength.
			writer.Write((byte) this.ReturnCode);
		}
		#endregion

		#region Clone Specific

		public BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName CloneSpecific()
		{
			BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName newItem = new BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName();
			newItem.ReturnCode = this.ReturnCode;
			return (newItem);
		}

		#endregion

		#region Length Query

		protected override int GetSpecificByteLength()
		{
			// Counts only the return code byte that this class writes after base.Pack.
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
			// A read failure is handed to the unpacker with the field name and the stream, and the
			// unpacker's result is returned. Any byte value casts to AcmReturnCode, even one with
			// no named member.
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
	
	internal class _BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName>
	{
		public _BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName", "Bluetooth Low Energy Management Response Leaf Attribute Set Advertisement Name", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return(new IFieldDescriptor[] {
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName_ReturnCodeFieldDescriptor(), 
			});
		}
	}

	internal class BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName_ReturnCodeFieldDescriptor : FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName  parent)
		{
			return (parent.ReturnCode);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName  parent, global::Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}	
}
