/*
 * Describes the BleMasterScan response structure to the meta-structure framework by its name, its
 * display label and its field list.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan_Descriptor
              : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan", "Bluetooth Low Energy Management Response Leaf Attribute Ble Master Scan", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array of fresh descriptors is built on every call; it lists only ReturnCode,
            // the one field Pack writes after the base part.
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan_ReturnCodeFieldDescriptor()
            };
        }
    }
}
