/*
 * Metadata for the Set Device Name request leaf. GetFields returns a new array on every call, with
 * the length descriptor placed before the string descriptor, the same order in which Pack writes
 * them.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    // Descriptor for BluetoothManagementRequestLeafAttributeSetDeviceName
    internal class _BluetoothManagementRequestLeafAttributeSetDeviceName_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeSetDeviceName>
    {
        public _BluetoothManagementRequestLeafAttributeSetDeviceName_Descriptor() : base(@"BluetoothManagementRequestLeafAttributeSetDeviceName", @"Bluetooth Management Request Leaf Attribute  Set Device Name", @"", null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
				new BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor(),
				new BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameStringFieldDescriptor()};
        }

      
    }
}
