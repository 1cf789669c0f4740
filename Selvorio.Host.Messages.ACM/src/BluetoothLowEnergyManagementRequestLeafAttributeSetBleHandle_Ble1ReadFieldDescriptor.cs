/*
 * Exposes the Ble1Read byte list of BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle
 * to the framework. It describes the list through GetListInfo and reads or replaces it through the
 * parent's property.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;


namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1ReadFieldDescriptor : FieldDescriptor<IList<byte>,BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
       public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1ReadFieldDescriptor()
            : base("Ble1Read", "Ble1 Read", "")
        { //create descriptor
        }
        /// <summary>
        /// Creates a new ListFieldInfo&lt;byte&gt; on each call, with 16 for both arguments. This
        /// differs from the 40 used by the HandleNValue descriptors.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(16, 16);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
        {
            return parent.Ble1Read;
        }
        
        /// <summary>
        /// Assigns the given list as is.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
        {
            parent.Ble1Read = value;
        }
    }
}
