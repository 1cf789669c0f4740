/*
 * Describes the DisableAdvertise request leaf attribute to the meta-structure framework by its
 * type name and a spaced display name. The description is empty and the final base argument is
 * null.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise", "Bluetooth Low Energy Management Request Leaf Attribute Disable Advertise", @"", null) { }

        /// <summary>
        /// The field list is empty because this variant carries no data beyond its leaf.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
