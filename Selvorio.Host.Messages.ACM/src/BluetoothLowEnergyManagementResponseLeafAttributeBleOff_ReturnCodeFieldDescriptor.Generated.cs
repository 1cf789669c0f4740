/*
 * Lets the meta-structure framework get and set the ReturnCode of a BleOff response through the
 * parent's ReturnCode property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleOff_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleOff>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOff_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleOff parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleOff parent, AcmReturnCode value)
        {
            // Uses the property setter, so a PropertyChanged event is raised only when the new
            // value differs.
            parent.ReturnCode = value;
        }
    }
}
