/*
 * Registers BtOff with the meta-structure framework as a structure with a name, a display name and
 * no fields.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeBtOff_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtOff>
	{
		public _BluetoothManagementRequestLeafAttributeBtOff_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeBtOff","Bluetooth Management Request Leaf Attribute  BT Off", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // An empty array, because BtOff carries no payload fields.
            return new IFieldDescriptor[]
            {
            };
		}		
	}
}
