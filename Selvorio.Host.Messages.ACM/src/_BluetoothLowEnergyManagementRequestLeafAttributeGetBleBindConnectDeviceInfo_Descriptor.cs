/*
 * Describes the GetBleBindConnectDeviceInfo request leaf attribute to the meta-structure framework
 * with its type name and a spaced display name. The description is empty and the final base
 * argument is null.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo", "Bluetooth Low Energy Management Request Leaf Attribute Get Ble Bind Connect Device info", @"", null) { }

        /// <summary>
        /// The returned field list is empty because this variant has no fields of its own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
