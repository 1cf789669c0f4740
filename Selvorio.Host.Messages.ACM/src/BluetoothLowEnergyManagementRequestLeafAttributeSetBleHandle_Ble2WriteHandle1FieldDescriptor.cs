/*
 * Exposes the Ble2WriteHandle1 byte list of
 * BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle to the framework. It describes the
 * list through GetListInfo and reads or replaces it through the parent's property.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;


namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>,BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
       public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle1FieldDescriptor()
            : base("Ble2WriteHandle1", "Ble2 Write Handle1", "")
        { //create descriptor
        }
        /// <summary>
        /// Creates a new ListFieldInfo&lt;byte&gt; on each call, with 16 for both arguments, as the
        /// Read descriptors do.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(16, 16);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
        {
            return parent.Ble2WriteHandle1;
        }
        
        /// <summary>
        /// Assigns the given list as is. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
        {
            parent.Ble2WriteHandle1 = value;
        }
    }
}
