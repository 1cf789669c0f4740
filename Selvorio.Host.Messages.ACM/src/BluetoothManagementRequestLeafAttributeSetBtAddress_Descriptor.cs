/*
 * Describes the SetBtAddress leaf attribute to the MetaStructure framework. The structure
 * descriptor names the type and lists its single field, and the field descriptor reads and writes
 * BtAddress on a given instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using Selvorio.MetaStructure;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeSetBtAddress_Descriptor
		: Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothManagementRequestLeafAttributeSetBtAddress>
	{
		public _BluetoothManagementRequestLeafAttributeSetBtAddress_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeSetBtAddress", "Bluetooth Management Request Leaf Attribute  Set Bt Address", "", null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Builds a new array on every call. Its only entry is the BtAddress field, matching
			// the one payload field the class packs.
			return new IFieldDescriptor[] {
				new BluetoothManagementRequestLeafAttributeSetBtAddress_BtAddressFieldDescriptor(),
			};
		}
	}

	internal class BluetoothManagementRequestLeafAttributeSetBtAddress_BtAddressFieldDescriptor
		: FieldDescriptor<Utilities.MacAddress, BluetoothManagementRequestLeafAttributeSetBtAddress>
	{
		public BluetoothManagementRequestLeafAttributeSetBtAddress_BtAddressFieldDescriptor()
			: base("BtAddress", "Bt Address", "")
		{
		}
		public override Utilities.MacAddress GetValue(BluetoothManagementRequestLeafAttributeSetBtAddress parent)
		{
			return parent.BtAddress;
		}
		public override void SetValue(BluetoothManagementRequestLeafAttributeSetBtAddress parent, Utilities.MacAddress value)
		{
			// Goes through the property setter, so a null value throws ArgumentNullException and a
			// changed one raises PropertyChanged.
			parent.BtAddress =
				value;
		}
	}
}
