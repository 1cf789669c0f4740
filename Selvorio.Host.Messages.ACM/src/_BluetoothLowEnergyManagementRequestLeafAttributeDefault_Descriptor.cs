/*
 * Registers the default request leaf attribute variant with the meta-structure framework under its
 * type name and a spaced display name. The description is empty and null is passed as the last
 * base argument.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeDefault>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeDefault_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeDefault", "Bluetooth Low Energy Management Request Leaf Attribute Default", @"", null) { }

        /// <summary>
        /// An empty array is returned because this variant has no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
