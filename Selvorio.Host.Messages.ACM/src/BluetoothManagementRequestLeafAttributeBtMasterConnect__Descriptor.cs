/*
 * Exposes BtMasterConnect to the meta-structure framework: the structure descriptor names the type
 * and lists one field, and the field descriptor reads and writes RemoteAddress through the public
 * property on the instance passed in.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeBtMasterConnect_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtMasterConnect>
	{
		public _BluetoothManagementRequestLeafAttributeBtMasterConnect_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeBtMasterConnect","Bluetooth Management Request Leaf Attribute  Bt Master Connect", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // A fresh array per call holding the only field descriptor.
            return new IFieldDescriptor[]
            {
                   new BluetoothManagementRequestLeafAttributeBtMasterConnect_RemoteAddressFieldDescriptor()
            };
		}		
	}
	internal class BluetoothManagementRequestLeafAttributeBtMasterConnect_RemoteAddressFieldDescriptor : FieldDescriptor<Utilities.MacAddress,BluetoothManagementRequestLeafAttributeBtMasterConnect>
	{
		public BluetoothManagementRequestLeafAttributeBtMasterConnect_RemoteAddressFieldDescriptor() : base("RemoteAddress","Remote Address","")
		{ }
		
		public override Utilities.MacAddress GetValue(BluetoothManagementRequestLeafAttributeBtMasterConnect parent)
		{
			return parent.RemoteAddress;
		}

		public override void SetValue(BluetoothManagementRequestLeafAttributeBtMasterConnect parent, Utilities.MacAddress value)
		{
			// Writing through the property keeps its null check and its skip for an unchanged
			// value.
			parent.RemoteAddress = value;
		}
	}
}
