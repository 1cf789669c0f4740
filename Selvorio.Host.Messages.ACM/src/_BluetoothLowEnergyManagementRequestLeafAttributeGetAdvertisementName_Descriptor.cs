/*
 * Describes the GetAdvertisementName request leaf attribute to the meta-structure framework using
 * its type name and a spaced display name. The description text is empty and null is passed as the
 * final base argument.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName", "Bluetooth Low Energy Management Request Leaf Attribute Get Advertisement Name", @"", null) { }

        /// <summary>
        /// An empty array is returned since this variant has no fields beyond its leaf.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
