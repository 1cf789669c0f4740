/*
 * Metadata for the Set Bt Mode request leaf as a plain, unclassified structure. Its field list is
 * built fresh on every GetFields call and holds only the BtMode descriptor.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    // Descriptor for BluetoothManagementRequestLeafAttributeSetBtMode
    internal class _BluetoothManagementRequestLeafAttributeSetBtMode_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeSetBtMode>
    {
        public _BluetoothManagementRequestLeafAttributeSetBtMode_Descriptor() : base(@"BluetoothManagementRequestLeafAttributeSetBtMode", @"Bluetooth Management Request Leaf Attribute  Set Bt Mode", @"", null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
				new BluetoothManagementRequestLeafAttributeSetBtMode_BtModeFieldDescriptor()};
        }

      
    }
}
