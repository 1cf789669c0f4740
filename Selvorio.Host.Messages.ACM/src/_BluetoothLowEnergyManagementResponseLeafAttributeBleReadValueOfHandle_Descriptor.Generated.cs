/*
 * Describes the BleReadValueOfHandle response structure to the meta-structure framework by name,
 * display label and fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle_Descriptor
              : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle", "Bluetooth Low Energy Management Response Leaf Attribute Ble Read Value of Handle", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is created per call; ReturnCode is the only field listed, matching the
            // single byte the structure packs after its base part.
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle_ReturnCodeFieldDescriptor()
            };
        }
    }
}
