/*
 * Gives the metadata framework typed access to the Ble1Handle3Value byte list of
 * BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle. GetListInfo describes the list,
 * while GetValue and SetValue go straight to the parent's property.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;


namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>,BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
    {
       public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble1Handle3ValueFieldDescriptor()
            : base("Ble1Handle3Value", "Ble1 Handle3 Value", "")
        { //create descriptor
        }
        /// <summary>
        /// Builds a new ListFieldInfo&lt;byte&gt; on each call, with 40 passed as both constructor
        /// arguments.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(40, 40);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
        {
            return parent.Ble1Handle3Value;
        }
        
        /// <summary>
        /// Hands the list to the property as given. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
        {
            parent.Ble1Handle3Value = value;
        }
    }
}
