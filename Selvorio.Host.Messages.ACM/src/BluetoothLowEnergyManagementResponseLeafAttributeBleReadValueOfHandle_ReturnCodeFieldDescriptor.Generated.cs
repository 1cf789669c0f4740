/*
 * Gives the meta-structure framework get and set access to the ReturnCode field of a
 * BleReadValueOfHandle response via the parent's ReturnCode property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle parent, AcmReturnCode value)
        {
            // Assigning through the property means PropertyChanged fires only for a changed value.
            parent.ReturnCode = value;
        }
    }
}
