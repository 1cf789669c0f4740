/*
 * Describes the BleRoleGet response structure to the meta-structure framework, naming it and
 * listing its two fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_Descriptor
              : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet>
    {

        public _BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet", "Bluetooth Low Energy Management Response Leaf Attribute Ble Role Get", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fresh descriptors are created on each call, listed as ReturnCode and then Role, the
            // same order in which Pack writes these fields and UnpackClassifiedFields reads them.
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_ReturnCodeFieldDescriptor()
                , new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_RoleFieldDescriptor()
            };
        }
    }
}
