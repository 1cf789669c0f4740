/*
 * Connects the ReturnCode field of a BleRoleGet response to the meta-structure framework through
 * the parent's ReturnCode property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet parent, AcmReturnCode value)
        {
            // Uses the property setter, so PropertyChanged is raised only when the value changes.
            parent.ReturnCode = value;
        }
    }
}
