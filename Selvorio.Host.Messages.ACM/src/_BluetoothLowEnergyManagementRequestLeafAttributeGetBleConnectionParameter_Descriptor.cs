/*
 * Describes the GetBleConnectionParameter request leaf attribute to the meta-structure framework
 * with its type name and a spaced display name. The description is empty and the final base
 * argument is null.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter", "Bluetooth Low Energy Management Request Leaf Attribute Get BLE Connection Parameter", @"", null) { }

        /// <summary>
        /// No field descriptors are returned, since this variant holds nothing beyond its leaf
        /// classifier.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
