/*
 * Maps the framework's generic get and set of the ReturnCode field onto the ReturnCode property of
 * a BleOn response.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleOn_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleOn>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOn_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleOn parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleOn parent, AcmReturnCode value)
        {
            // Assigns through the property, so PropertyChanged fires only when the value really
            // changes.
            parent.ReturnCode = value;
        }
    }
}
