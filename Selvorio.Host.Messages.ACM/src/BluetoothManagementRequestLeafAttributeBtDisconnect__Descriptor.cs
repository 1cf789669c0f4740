/*
 * Registers the BtDisconnect attribute with the meta-structure framework as a structure with a
 * single field, RemoteAddress, and supplies the field descriptor that gets and sets that address
 * on a given instance.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeBtDisconnect_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtDisconnect>
	{
		public _BluetoothManagementRequestLeafAttributeBtDisconnect_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeBtDisconnect","Bluetooth Management Request Leaf Attribute  Bt Disconnect", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // Returns a new one-element array on each call; its order is the field order the
            // framework sees.
            return new IFieldDescriptor[]
            {
                   new BluetoothManagementRequestLeafAttributeBtDisconnect_RemoteAddressFieldDescriptor()
            };
		}		
	}
	internal class BluetoothManagementRequestLeafAttributeBtDisconnect_RemoteAddressFieldDescriptor : FieldDescriptor<Utilities.MacAddress,BluetoothManagementRequestLeafAttributeBtDisconnect>
	{
		public BluetoothManagementRequestLeafAttributeBtDisconnect_RemoteAddressFieldDescriptor() : base("RemoteAddress","Remote Address","")
		{ }
		
		public override Utilities.MacAddress GetValue(BluetoothManagementRequestLeafAttributeBtDisconnect parent)
		{
			return parent.RemoteAddress;
		}

		public override void SetValue(BluetoothManagementRequestLeafAttributeBtDisconnect parent, Utilities.MacAddress value)
		{
			// Setting through the property means the property's null check and equality shortcut
			// apply here as well.
			parent.RemoteAddress = value;
		}
	}
}
