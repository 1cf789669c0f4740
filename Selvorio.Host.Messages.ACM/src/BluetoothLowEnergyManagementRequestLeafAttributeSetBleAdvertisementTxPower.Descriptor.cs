/*
 * Describes the single TxPower field of the Set BLE Advertisement Tx Power request structure, so
 * generic framework code can read and write it through a descriptor rather than the property. The
 * structure descriptor hands out one field descriptor, whose GetValue and SetValue forward
 * straight to the structure's TxPower property.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower",
			"Bluetooth Low Energy Management Request Leaf Attribute Set Ble Advertisement Tx Power",
			"",
				null
                 )
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
	    {
	        // A new array is built on each call; TxPower is its only entry, the same single field
	        // the structure packs after its base fields.
	        return new IFieldDescriptor[]
	        {
	            new BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower_TxPowerFieldDescriptor()	        };
	    }

    }
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower_TxPowerFieldDescriptor :  FieldDescriptor<sbyte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower_TxPowerFieldDescriptor() : base("TxPower", "Tx Power", "")
        {
        }
                                                
		                              		    
		public override sbyte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower parent)
		{
		    return parent.TxPower;
		}

		/// <summary>
		/// Goes through the property setter, so storing a value equal to the current one raises no
		/// PropertyChanged event.
		/// </summary>
		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower parent, sbyte value)
		{
		    parent.TxPower = value;
		}

    }
    
                    
}
