/*
 * Describes the BleOff response structure to the meta-structure framework, giving its name,
 * display label and fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleOff_Descriptor
              : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleOff>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeBleOff_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeBleOff", "Bluetooth Low Energy Management Response Leaf Attribute Ble Off", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call returns a new array holding a new ReturnCode descriptor, the structure's
            // only own field.
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleOff_ReturnCodeFieldDescriptor()
            };
        }
    }
}
