/*
 * Models the response for the GetDeviceName leaf. It holds a return code byte, a one-byte length,
 * and then that many device name bytes, written after the base attribute's bytes. The length is
 * not stored but computed from the DeviceNameString list's Count. Packing, sizing and printing
 * derive it from the list, while unpacking reads it from the wire only to know how many name bytes
 * follow. A descriptor class exposes the return code to the metadata framework through the public
 * property, so framework edits raise the usual change notification.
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
	internal class _BluetoothManagementResponseLeafAttributeGetDeviceName_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeGetDeviceName>
	{
		public _BluetoothManagementResponseLeafAttributeGetDeviceName_Descriptor()
			: base("BluetoothManagementResponseLeafAttributeGetDeviceName", "Bluetooth Management Response Leaf Attribute Get Device Name", "", null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothManagementResponseLeafAttributeGetDeviceName_ReturnCodeFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameLengthFieldDescriptor(),
				new BluetoothManagementResponseLeafAttributeGetDeviceName_DeviceNameStringFieldDescriptor(),

			};
		}
	}

	internal class BluetoothManagementResponseLeafAttributeGetDeviceName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeGetDeviceName>
	{
		public BluetoothManagementResponseLeafAttributeGetDeviceName_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeGetDeviceName parent)
		{
			return parent.ReturnCode;
		}

		public override void SetValue(BluetoothManagementResponseLeafAttributeGetDeviceName parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}

	}

	public class BluetoothManagementResponseLeafAttributeGetDeviceName : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeGetDeviceName>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		/// <summary>
		/// Starts as an empty BoundedList, and the setter rejects null, so DeviceNameString never
		/// returns null.
		/// </summary>
		private IList<Byte> deviceNameString;

		public BluetoothManagementResponseLeafAttributeGetDeviceName()
			: base()
		{
			this.returnCode = AcmReturnCode.Success;
			this.deviceNameString = new BoundedList<Byte>();
			// Leaf is set through base because the override below stores nothing and only rejects
			// other leaves.
			base.Leaf = BluetoothManagementLeaf.GetDeviceName;
		}

		public BluetoothManagementResponseLeafAttributeGetDeviceName(AcmReturnCode returnCode, IEnumerable<Byte> deviceNameString)
			: this()
		{
			this.ReturnCode = returnCode;
			// Appends to the list made by the default constructor rather than going through the
			// DeviceNameString setter.
			this.DeviceNameString.AddRange(deviceNameString);
		}

		public BluetoothManagementResponseLeafAttributeGetDeviceName(AcmReturnCode returnCode, params Byte[] deviceNameString)
			: this()
		{
			this.ReturnCode = returnCode;
			this.DeviceNameString.AddRange(deviceNameString);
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

		public Byte DeviceNameLength
		{
			get
			{
				// Recomputed from the list on every read, so an 8-byte name gives 8.
				return (Byte)this.DeviceNameString.Count;
			}
		}

		public IList<Byte> DeviceNameString
		{
			get
			{
				return this.deviceNameString;
			}
			set
			{
				// This is a reference check. The same list is ignored, while a different list,
				// even one with equal contents, replaces the field and raises PropertyChanged.
				if ( value == this.DeviceNameString )
				{
					return;
				}
				if ( value == null )
				{
					throw new ArgumentNullException();
				}
				this.deviceNameString = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameString"));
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
				if ( value != BluetoothManagementLeaf.GetDeviceName )
				{
					// Setting the same leaf is a no-op, and any other value throws, which keeps
					// the classifier fixed.
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetDeviceName");
				}
			}
		}

		#region Clone, equals and hashcode support

		public virtual bool Equals(BluetoothManagementResponseLeafAttributeGetDeviceName other)
		{
			if ( other == null )
			{
				return false;
			}
			else
			{
				// Name bytes are compared element by element with SequenceEqual, not by list
				// reference.
				return
					base.Equals(other)
					&&
					this.ReturnCode.Equals(other.ReturnCode)
					&&
					this.DeviceNameString.SequenceEqual(other.DeviceNameString)
				;
			}
		}

		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			if ( other != null
			     &&
			     (typeof(BluetoothManagementResponseLeafAttributeGetDeviceName).IsAssignableFrom(other.GetType()))
			   )
			{
				return this.Equals((BluetoothManagementResponseLeafAttributeGetDeviceName)other);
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
			// The length byte comes from the list Count when packing, and one byte per element
			// follows.
			writer.Write((byte)this.DeviceNameLength);
			for ( int listIndex = 0 ; listIndex < (int)this.DeviceNameString.Count ; ++listIndex )
			{
				writer.Write((byte)this.DeviceNameString[listIndex]);
			}
		}

		public BluetoothManagementResponseLeafAttributeGetDeviceName CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeGetDeviceName result = new BluetoothManagementResponseLeafAttributeGetDeviceName();

			result.ReturnCode = this.ReturnCode;
			// Assigns the result of Clone on the list instead of sharing this instance's list
			// reference.
			result.DeviceNameString = this.DeviceNameString.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			// For example, an 8-byte name gives 1 + 1 + 8 = 10 bytes after the base part.
			int result = 0;
			result += 1;	// ReturnCode
			result += 1;	// DeviceNameLength
			result += (int)this.DeviceNameString.Count;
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
			PrintableBase.PrintField("Device Name Length", this.DeviceNameLength, builder, indent, FieldDisplayMode.Value);
			PrintableBase.PrintField("Device Name String", this.DeviceNameString, builder, indent, FieldDisplayMode.Sequence);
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
			// Starts at 0, so a failed length read leaves the loop below reading no name bytes.
			Byte deviceNameLength = 0;
			try
			{
				deviceNameLength = reader.ReadByte();
			}
			catch ( Exception exception )
			{
				unpacker.HandleException(exception, "DeviceNameLength", reader.BaseStream);
			}
			try
			{
				// Clearing first means a reused instance ends up holding only the newly read
				// bytes. The loop reads exactly deviceNameLength bytes, for example 4 reads for a
				// length of 4.
				this.DeviceNameString.Clear();
				while ( this.DeviceNameString.Count < deviceNameLength )
				{
					Byte value = reader.ReadByte();
					this.DeviceNameString.Add(value);
				}
			}
			catch ( Exception exception )
			{
				// If a read fails partway through, the bytes already added stay in the list, and
				// the failure is reported under DeviceNameString.
				unpacker.HandleException(exception, "DeviceNameString", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override Object Clone()
		{
			// Callers holding only an Object get a copy of this same concrete type through
			// CloneSpecific.
			return this.CloneSpecific();
		}
		#endregion
	}
}
