/*
 * Describes the GpioGet response leaf attribute for the metadata framework. A structure descriptor
 * names the type and lists its two field descriptors, ReturnCode first and then GpioNumber. Each
 * field descriptor reads and writes one property on a parent instance it is given, so generic code
 * can walk GetFields and use GetValue and SetValue instead of touching the properties by name.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet>
	{
		
		/// <summary>
		/// The first string is the type name and the second its display name; the empty string is a
		/// blank description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_Descriptor() : base("BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet", "Bluetooth Management Response Leaf Attribute Acm Tm Switch Gpio Get", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new array is built on every call, so callers get fresh descriptor instances each
			// time, in the listed order.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_ReturnCodeFieldDescriptor(),	
				new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_GpioNumberFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet>
	{
		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
	/// <summary>
	/// GpioNumber is handled as a raw byte with no range check in this descriptor; SetValue passes
	/// any value from 0 to 255 straight to the property.
	/// </summary>
	internal class BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_GpioNumberFieldDescriptor : FieldDescriptor<byte, BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet>
	{
		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet_GpioNumberFieldDescriptor() : base("GpioNumber", "Gpio Number", "") { }
		public override byte GetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet parent)
		{
			return parent.GpioNumber;
		}
		public override void SetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet parent, byte value)
		{
			parent.GpioNumber = value;
		}
	}
//--</auto_generated>--
}
