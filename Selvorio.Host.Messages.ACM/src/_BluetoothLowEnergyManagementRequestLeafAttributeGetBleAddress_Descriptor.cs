/*
 * Describes the GetBleAddress request leaf attribute to the meta-structure framework by type name
 * and a spaced display name. It has an empty description and null as the last base argument.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress", "Bluetooth Low Energy Management Request Leaf Attribute Get Ble Address", @"", null) { }

        /// <summary>
        /// The list is empty because this variant carries no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
