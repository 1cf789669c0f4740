/*
 * Structure descriptor for the GetBleTeminalParameter request attribute. It holds a type name and
 * display name and reports no fields.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter", "Bluetooth Low Energy Management Request Leaf Attribute Get BLE Teminal Parameter", "")
		{

		}

		/// <summary>
		/// A new empty array each call, consistent with nothing being packed beyond the base.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
