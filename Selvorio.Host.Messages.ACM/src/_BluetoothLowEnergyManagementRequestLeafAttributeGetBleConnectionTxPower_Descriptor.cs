/*
 * Structure descriptor for the GetBleConnectionTxPower request attribute. It supplies the type
 * name and display name and reports no fields.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower", "Bluetooth Low Energy Management Request Leaf Attribute Get Ble Connection Tx Power", "")
		{

		}

		/// <summary>
		/// Returns a new empty array on each call, matching the attribute's zero specific bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
