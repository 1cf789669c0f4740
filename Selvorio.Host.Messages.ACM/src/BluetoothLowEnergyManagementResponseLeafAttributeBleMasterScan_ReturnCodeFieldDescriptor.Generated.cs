/*
 * Exposes the ReturnCode field of the BleMasterScan response to the meta-structure framework,
 * mapping reads and writes onto the parent's ReturnCode property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan_ReturnCodeFieldDescriptor
        : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan parent, AcmReturnCode value)
        {
            // Goes through the property setter, so listeners get PropertyChanged only when the
            // value actually changes.
            parent.ReturnCode = value;
        }
    }
}
