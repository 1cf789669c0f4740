/*
 * Field descriptor that reads and writes BtAddress on a SetBleAddress request attribute by name,
 * with "Bt Address" as the display name.
 */
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress_BtAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress>
	{
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress_BtAddressFieldDescriptor()
			: base("BtAddress", "Bt Address", "")
		{

		}
		
		
		public override MacAddress GetValue( BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress parent )
		{
			return parent.BtAddress;
		}		

		/// <summary>
		/// Assignment goes through the BtAddress property, so its null check and change
		/// notification apply.
		/// </summary>
		public override void SetValue( BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress parent, MacAddress value )
		{
			parent.BtAddress = value;
		}

	}
}
