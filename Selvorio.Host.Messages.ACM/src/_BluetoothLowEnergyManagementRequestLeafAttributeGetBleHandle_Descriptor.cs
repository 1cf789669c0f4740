/*
 * Structure descriptor for the GetBleHandle request attribute, giving its name and display name
 * and listing no fields.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle", "Bluetooth Low Energy Management Request Leaf Attribute Get BLE Handle", "")
		{

		}

		/// <summary>
		/// A new empty array each call, since this attribute has no fields of its own.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
