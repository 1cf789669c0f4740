/*
 * Describes the GetBtMode leaf attribute to the MetaStructure framework by name and display name,
 * with no fields of its own.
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
	internal class _BluetoothManagementRequestLeafAttributeGetBtMode_Descriptor
		: Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBtMode>
	{
		public _BluetoothManagementRequestLeafAttributeGetBtMode_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeGetBtMode", "Bluetooth Management Request Leaf Attribute  Get Bt Mode", "", null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Returns a new empty array on each call, so callers find no fields to read or set.
			return new IFieldDescriptor[] {
			};
		}
	}
}
