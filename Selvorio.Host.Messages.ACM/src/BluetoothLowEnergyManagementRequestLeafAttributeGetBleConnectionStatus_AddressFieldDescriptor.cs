/*
 * Field descriptor that reads and writes the Address of a GetBleConnectionStatus request attribute
 * by name, for generic field-based access.
 */
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	internal class BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus_AddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus>
	{
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus_AddressFieldDescriptor()
			: base("Address", "Address", "")
		{

		}
		
		
		public override MacAddress GetValue( BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus parent )
		{
			return parent.Address;
		}		

		/// <summary>
		/// Goes through the Address property, so null throws and a change raises PropertyChanged.
		/// </summary>
		public override void SetValue( BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus parent, MacAddress value )
		{
			parent.Address = value;
		}

	}
}
