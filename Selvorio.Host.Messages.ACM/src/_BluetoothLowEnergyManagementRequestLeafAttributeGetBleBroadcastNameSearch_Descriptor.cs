/*
 * Describes the GetBleBroadcastNameSearch request leaf attribute to the meta-structure framework
 * by its type name and a spaced display name. The description is empty and null is passed as the
 * last base argument.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch", "Bluetooth Low Energy Management Request Leaf Attribute Get BLE Broadcast Name Search", @"", null) { }

        /// <summary>
        /// An empty array is returned because the variant carries no fields after its leaf.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
