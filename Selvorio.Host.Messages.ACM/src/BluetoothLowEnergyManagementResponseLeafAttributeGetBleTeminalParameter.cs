/*
 * Models one response body for a Bluetooth Low Energy management leaf and moves it to and from a
 * binary stream. The body holds a return code, two length bytes, a 32-byte buffer, a 64-byte
 * buffer and a 32-bit interval. Pack and UnpackClassifiedFields handle these fields in the same
 * order after the base class's part, so GetSpecificByteLength can return a constant. Setters raise
 * PropertyChanged only on a real change and enforce the exact buffer sizes. CloneSpecific and the
 * descriptor classes below both reach the fields through those same properties, so the same checks
 * apply to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Linq;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM {
	/// <summary>
	/// The constructor sets Leaf to GetBleTeminalParameter, and the Leaf override rejects any other
	/// value.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter : BluetoothLowEnergyManagementResponseLeafAttribute
		, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter>, IHasByteLength
	{
		#region Constructors

		/// <summary>
		/// Fields are set directly rather than through the properties, so no PropertyChanged events
		/// fire while the object is being built. The buffers are created with 32 and 64 as both
		/// size arguments, matching the exact counts the DeviceName and BindingLocation setters
		/// demand.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter()
		{
			returnCode = global::Selvorio.Host.Messages.ACM.AcmReturnCode.Success;
			deviceNameLength = 0;
			deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
			bindingLocationLength = 0;
			bindingLocation = new BoundedList<byte>(typeof(byte), 64, 64);
			connectionIntervalPeriod = 0;
			// base.Leaf is assigned instead of Leaf because the override setter in this class only
			// validates and never stores a value.
			base.Leaf = global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter;
		}

		/// <summary>
		/// Runs the default constructor first so the fixed-size buffers exist. It then copies the
		/// given bytes into those buffers with ListOps.SetEntries instead of replacing the lists,
		/// and sets the scalar fields through their properties.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter(global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode, byte deviceNameLength, IEnumerable<byte> deviceName, byte bindingLocationLength, IEnumerable<byte> bindingLocation, uint connectionIntervalPeriod)
			: this()
		{
			this.ReturnCode = returnCode;
			this.DeviceNameLength = deviceNameLength;
			Utilities.ListOps.SetEntries<byte>(this.DeviceName, deviceName);
			this.BindingLocationLength = bindingLocationLength;
			Utilities.ListOps.SetEntries<byte>(this.BindingLocation, bindingLocation);
			this.ConnectionIntervalPeriod = connectionIntervalPeriod;
		}

		#endregion

		#region Data

		private global::Selvorio.Host.Messages.ACM.AcmReturnCode returnCode;
		/// <summary>
		/// The length bytes are stored and sent exactly as given; nothing in this class ties them
		/// to how many buffer bytes are meaningful.
		/// </summary>
		private byte deviceNameLength;
		private IList<byte> deviceName;
		private byte bindingLocationLength;
		private IList<byte> bindingLocation;
		private uint connectionIntervalPeriod;
		#endregion

		#region Properties

		public global::Selvorio.Host.Messages.ACM.AcmReturnCode ReturnCode
		{
			get { return this.returnCode; }
			set
			{
				// An equal value returns early, so listeners see PropertyChanged only when the
				// value actually changes; the other scalar setters follow the same pattern.
				if (value == this.ReturnCode)
				{
					return;
				}
					
				this.returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));    
			}
		}
		public byte DeviceNameLength
		{
			get { return this.deviceNameLength; }
			set
			{
				if (value == this.DeviceNameLength)
				{
					return;
				}
					
				this.deviceNameLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameLength"));    
			}
		}
		/// <summary>
		/// Changing entries inside the list through its indexer, as UnpackClassifiedFields does,
		/// does not pass through this setter.
		/// </summary>
		public IList<byte> DeviceName
		{
			get { return this.deviceName; }
			set
			{
				// Assigning the same list instance does nothing. A different instance must be
				// non-null and hold exactly 32 items, so a 31- or 33-item list throws
				// ArgumentException and the old list stays in place.
				if (object.ReferenceEquals(value, this.DeviceName))
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value.Count != 32)
				{
					throw new ArgumentException("List count must be fixed size of 32");
				}
				
				this.deviceName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DeviceName"));    
			}
		}
		public byte BindingLocationLength
		{
			get { return this.bindingLocationLength; }
			set
			{
				if (value == this.BindingLocationLength)
				{
					return;
				}
					
				this.bindingLocationLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BindingLocationLength"));    
			}
		}
		public IList<byte> BindingLocation
		{
			get { return this.bindingLocation; }
			set
			{
				// Same rules as DeviceName, but with an exact count of 64.
				if (object.ReferenceEquals(value, this.BindingLocation))
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value.Count != 64)
				{
					throw new ArgumentException("List count must be fixed size of 64");
				}
				
				this.bindingLocation = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BindingLocation"));    
			}
		}
		public uint ConnectionIntervalPeriod
		{
			get { return this.connectionIntervalPeriod; }
			set
			{
				if (value == this.ConnectionIntervalPeriod)
				{
					return;
				}
					
				this.connectionIntervalPeriod = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ConnectionIntervalPeriod"));    
			}
		}

		public override global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Setting the same leaf again is accepted and changes nothing. Any other leaf
				// throws MetaStructureFrameworkOperationException, so this response cannot be
				// reclassified.
				if (value != global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleTeminalParameter");
				}
			}
		}
		#endregion

		#region Equals Operators

		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}
			
			// The base fields are compared first, then each field in this class. The buffers are
			// compared element by element with SequenceEqual, so two distinct lists holding the
			// same bytes count as equal.
			return (base.Equals(other) 
				&& ReturnCode.Equals(other.ReturnCode)
				&& DeviceNameLength.Equals(other.DeviceNameLength)
				&& DeviceName.SequenceEqual(other.DeviceName)
				&& BindingLocationLength.Equals(other.BindingLocationLength)
				&& BindingLocation.SequenceEqual(other.BindingLocation)
				&& ConnectionIntervalPeriod.Equals(other.ConnectionIntervalPeriod)
			);
		}

		public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
		{
			// Null, and any object that is neither this type nor a subclass of it, compares
			// unequal; anything else goes to the typed Equals.
			if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter) other);
			}
			
			return false;
		}

		#endregion

		#region Packers / Unpackers

		public override void Pack(IEndianBinaryWriter writer)
		{
			// The base part is written first. The field order below must match
			// UnpackClassifiedFields and the 103 bytes counted by GetSpecificByteLength.
			base.Pack(writer);
			// The enum is narrowed to a single byte on the wire.
			writer.Write((byte) this.ReturnCode);
			writer.Write(this.DeviceNameLength);
			
			// Every entry of the buffer is written, whatever value DeviceNameLength holds.
			for (int i = 0; i < this.DeviceName.Count; i++)
			{
				writer.Write(this.DeviceName[i]);
			}
			
			writer.Write(this.BindingLocationLength);
			
			for (int i = 0; i < this.BindingLocation.Count; i++)
			{
				writer.Write(this.BindingLocation[i]);
			}
			
			// Written as four bytes, in the byte order chosen by the writer.
			writer.Write(this.ConnectionIntervalPeriod);
		}
		#endregion

		#region Clone Specific

		/// <summary>
		/// Builds a new instance and copies each field through the property setters. The copied
		/// buffers must therefore pass the 32- and 64-count checks in DeviceName and
		/// BindingLocation.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter CloneSpecific()
		{
			BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter newItem = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter();
			newItem.ReturnCode = this.ReturnCode;
			newItem.DeviceNameLength = this.DeviceNameLength;
			newItem.DeviceName = ListOps.Clone<byte>(this.DeviceName);
			newItem.BindingLocationLength = this.BindingLocationLength;
			newItem.BindingLocation = ListOps.Clone<byte>(this.BindingLocation);
			newItem.ConnectionIntervalPeriod = this.ConnectionIntervalPeriod;
			return (newItem);
		}

		#endregion

		#region Length Query

		protected override int GetSpecificByteLength()
		{
			// Counts the fields this class writes after base.Pack: 1 return code + 1 name length +
			// 32 name bytes + 1 location length + 64 location bytes + 4 interval bytes = 103. This
			// total must change if any field in Pack changes size.
			int length = 103;

			return (length);
		}

		/// <summary>
		/// Explicit interface member that reports the total from GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return (GetByteLength());
		}
		#endregion

		#region Description

		/// <summary>
		/// The base description comes first, then one labelled entry per field, in wire order.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Device Name Length", this.DeviceNameLength, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Device Name", this.DeviceName, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Binding location and remarks  length", this.BindingLocationLength, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Binding location and remarks", this.BindingLocation, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Connection Interval period", this.ConnectionIntervalPeriod, builder, indent, FieldDisplayMode.Normal);
		}
		#endregion

		#region Unpacker

		/// <summary>
		/// Each field is read in the order Pack writes it, inside its own try block. A failure is
		/// handed to the unpacker together with that field's name and the stream, and the
		/// unpacker's result is returned at the end.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			
			try
			{
				byte field_ReturnCode = reader.ReadByte();
				// Any byte casts to AcmReturnCode, including values that have no named member.
				this.ReturnCode = (global::Selvorio.Host.Messages.ACM.AcmReturnCode) (field_ReturnCode);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			
			try
			{
				this.DeviceNameLength = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "DeviceNameLength", reader.BaseStream);
			}
			
			try
			{
				// Overwrites the existing entries in place, one byte each. The number of bytes
				// read therefore equals the buffer's current count, not DeviceNameLength.
				for (int i = 0; i < this.DeviceName.Count; i++)
				{
					this.DeviceName[i] = reader.ReadByte();
				}
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "DeviceName", reader.BaseStream);
			}
			
			try
			{
				this.BindingLocationLength = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "BindingLocationLength", reader.BaseStream);
			}
			
			try
			{
				// Same in-place read for the 64-entry buffer, again independent of
				// BindingLocationLength.
				for (int i = 0; i < this.BindingLocation.Count; i++)
				{
					this.BindingLocation[i] = reader.ReadByte();
				}
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "BindingLocation", reader.BaseStream);
			}
			
			try
			{
				// Reads four bytes, matching the uint written by Pack.
				this.ConnectionIntervalPeriod = reader.ReadUInt32();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ConnectionIntervalPeriod", reader.BaseStream);
			}
			return(unpacker.Result);
		}
		#endregion

		#region Clone

		/// <summary>
		/// Returns the result of CloneSpecific, typed as object.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

	}
	
	/// <summary>
	/// Describes the structure by name and display label, and lists its field descriptors in the
	/// same order as the wire layout.
	/// </summary>
	internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter>
	{
		public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter", "Bluetooth Low Energy Management Response Leaf Attribute Get BLE Teminal Parameter", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return(new IFieldDescriptor[] {
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ReturnCodeFieldDescriptor(), 
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameLengthFieldDescriptor(), 
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameFieldDescriptor(), 
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationLengthFieldDescriptor(), 
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationFieldDescriptor(), 
				new global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor(), 
			});
		}
	}

	/// <summary>
	/// Field descriptors get and set values through the class's properties, so the change checks
	/// and PropertyChanged events of those setters apply.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ReturnCodeFieldDescriptor : FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.ReturnCode);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, global::Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}	
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameLengthFieldDescriptor()
			: base("DeviceNameLength", "Device Name Length", "")
		{
		}

		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.DeviceNameLength);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, byte value)
		{
			parent.DeviceNameLength = value;
		}
	}	
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_DeviceNameFieldDescriptor()
			: base("DeviceName", "Device Name", "")
		{
		}

		/// <summary>
		/// Passes 32 as both size arguments, matching the exact count the DeviceName setter
		/// requires.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(32, 32, null, null);
		}

		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.DeviceName);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, IList<byte> value)
		{
			parent.DeviceName = value;
		}
	}	
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationLengthFieldDescriptor()
			: base("BindingLocationLength", "Binding location and remarks  length", "")
		{
		}

		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.BindingLocationLength);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, byte value)
		{
			parent.BindingLocationLength = value;
		}
	}	
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_BindingLocationFieldDescriptor()
			: base("BindingLocation", "Binding location and remarks", "")
		{
		}

		/// <summary>
		/// Passes 64 as both size arguments, matching the exact count the BindingLocation setter
		/// requires.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(64, 64, null, null);
		}

		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.BindingLocation);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, IList<byte> value)
		{
			parent.BindingLocation = value;
		}
	}	
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor : FieldDescriptor<uint, BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter >
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor()
			: base("ConnectionIntervalPeriod", "Connection Interval period", "")
		{
		}

		public override uint GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent)
		{
			return (parent.ConnectionIntervalPeriod);
		}

		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter  parent, uint value)
		{
			parent.ConnectionIntervalPeriod = value;
		}
	}	
}
