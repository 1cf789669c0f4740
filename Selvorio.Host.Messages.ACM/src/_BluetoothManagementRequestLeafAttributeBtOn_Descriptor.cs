/*
 * Registers BtOn with the meta-structure framework as a structure with a name, a display name and
 * no fields.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeBtOn_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtOn>
	{
		public _BluetoothManagementRequestLeafAttributeBtOn_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeBtOn","Bluetooth Management Request Leaf Attribute  BT On", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // An empty array, because BtOn carries no payload fields.
            return new IFieldDescriptor[]
            {
            };
		}		
	}
}
