/*
 * Connects the Role field of a BleRoleGet response to the meta-structure framework by reading and
 * writing the parent's Role property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_RoleFieldDescriptor
        : FieldDescriptor<BleRole, BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_RoleFieldDescriptor()
            : base("Role", "Role", "")
        {
        }

        public override BleRole GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet parent)
        {
            return parent.Role;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet parent, BleRole value)
        {
            // Through the property, so listeners are notified only when the role actually changes.
            parent.Role = value;
        }
    }
}
