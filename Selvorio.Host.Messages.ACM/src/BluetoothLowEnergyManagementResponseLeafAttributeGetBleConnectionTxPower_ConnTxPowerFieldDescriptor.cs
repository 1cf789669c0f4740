/*
 * Describes the signed-byte ConnTxPower field of a get-BLE-connection-TX-power response to the
 * metadata framework, so generic code can read and write it on any instance.
 */
namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ConnTxPowerFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<sbyte, global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower>
    {
        /// <summary>
        /// Hands the base class the property name and a spaced display label, plus an empty third
        /// string.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ConnTxPowerFieldDescriptor()
            : 
                base(
                    "ConnTxPower", 
                    "Conn Tx Power", 
                    "")
        {
        }

        /// <summary>
        /// Takes the value directly from the property; a null parent throws NullReferenceException.
        /// </summary>
        public override sbyte GetValue(global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower parent)
        {
            return parent.ConnTxPower;
        }

        /// <summary>
        /// Any sbyte is stored unchanged, with no range check.
        /// </summary>
        public override void SetValue(global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower parent, sbyte value)
        {
            parent.ConnTxPower = value;
        }
    }
}
