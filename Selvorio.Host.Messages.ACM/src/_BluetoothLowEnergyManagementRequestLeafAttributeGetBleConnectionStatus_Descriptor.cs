/*
 * Structure descriptor for the GetBleConnectionStatus request attribute. It names the type, gives
 * a spaced display name, and lists Address as its single field.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus", "Bluetooth Low Energy Management Request Leaf Attribute Get Ble Connection Status", "")
		{

		}

		/// <summary>
		/// Builds a new array on each call. Its one entry, the Address descriptor, is the only
		/// field this type packs.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus_AddressFieldDescriptor(),
			};
		}
	}
}
