/*
 * Describes the EnableAdvertise request leaf attribute to the meta-structure framework with its
 * type name and a spaced display name. The description is empty and the last base argument is
 * null.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise", "Bluetooth Low Energy Management Request Leaf Attribute Enable Advertise", @"", null) { }

        /// <summary>
        /// No field descriptors are listed because the variant has no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
                 }; }
    }
}
