/*
 * Structure descriptor for the SetBleAddress request attribute, naming the type and listing
 * BtAddress as its only field.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress", "Bluetooth Low Energy Management Request Leaf Attribute Set Ble Address", "")
		{

		}

		/// <summary>
		/// Returns a new single-entry array each call, holding the BtAddress field descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress_BtAddressFieldDescriptor(),
			};
		}
	}
}
