/*
 * Describes the GetBleAdvertisementTxPower request leaf attribute to the meta-structure framework
 * with its type name and a spaced display name. The description is empty and the last base
 * argument is null.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower", "Bluetooth Low Energy Management Request Leaf Attribute Get Ble Advertisement Tx Power", @"", null) { }

        /// <summary>
        /// No field descriptors are listed, since this variant has nothing beyond its leaf
        /// classifier.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
