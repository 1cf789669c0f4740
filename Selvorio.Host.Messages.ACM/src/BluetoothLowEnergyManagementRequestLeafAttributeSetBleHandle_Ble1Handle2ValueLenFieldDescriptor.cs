/*
 * Maps the single-byte Ble1Handle2ValueLen property of
 * BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle onto the framework's field model.
 * It does not override GetListInfo, so it stands for a scalar and not a list.
 */
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle2ValueLenFieldDescriptor : FieldDescriptor<byte,BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
       public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle2ValueLenFieldDescriptor()
            : base("Ble1Handle2ValueLen", "Ble1 Handle2 Value Length", "")
        { //create descriptor
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
        {
            return parent.Ble1Handle2ValueLen;
        }
        
        /// <summary>
        /// Accepts any byte from 0 to 255. The Ble1Handle2Value list is neither read nor checked
        /// here.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
        {
            parent.Ble1Handle2ValueLen = value;
        }
    }
}
