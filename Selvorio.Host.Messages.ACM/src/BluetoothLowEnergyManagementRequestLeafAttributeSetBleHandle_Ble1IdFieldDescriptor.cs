/*
 * Maps the one-byte Ble1Id property of
 * BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle onto the framework's field model.
 * It uses a direct getter and setter and has no list description.
 */
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1IdFieldDescriptor : FieldDescriptor<byte,BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
       public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1IdFieldDescriptor()
            : base("Ble1Id", "Ble1 id", "")
        { //create descriptor
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
        {
            return parent.Ble1Id;
        }
        
        /// <summary>
        /// Stores any value from 0 to 255 unchanged. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
        {
            parent.Ble1Id = value;
        }
    }
}
