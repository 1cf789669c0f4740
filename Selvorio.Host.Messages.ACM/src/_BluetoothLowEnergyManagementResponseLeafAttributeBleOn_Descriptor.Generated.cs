/*
 * Describes the BleOn response structure to the meta-structure framework with its name, display
 * label and field list.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleOn_Descriptor
              : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleOn>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeBleOn_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeBleOn", "Bluetooth Low Energy Management Response Leaf Attribute Ble On", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns a freshly built array on each call, containing just the ReturnCode
            // descriptor for this structure's single field.
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleOn_ReturnCodeFieldDescriptor()
            };
        }
    }
}
