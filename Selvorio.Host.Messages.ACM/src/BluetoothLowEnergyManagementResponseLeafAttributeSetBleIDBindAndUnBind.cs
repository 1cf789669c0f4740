/*
 * Describes a structure named
 * "BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind" to the meta-structure
 * framework as having a single field, ReturnCode. The field descriptor reads and writes that value
 * through the instance's ReturnCode property, so framework code can inspect or change it without
 * referring to the property directly.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    
    
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind>
    {
        
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind_Descriptor() : 
                base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE ID Bind And UnBind", "", null)
        {
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The list holds one entry, so ReturnCode is the only field the framework sees for
            // this structure.
            return new IFieldDescriptor[] {
                    new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind_ReturnCodeFieldDescriptor()};
        }
    }
    
    internal class BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind>
    {
        
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind parent)
        {
            return parent.ReturnCode;
        }
        
        /// <summary>
        /// Assigns through the property, so any logic in the property's setter runs as it would for
        /// a direct assignment.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
