/*
 * Describes the GetDeviceName leaf attribute to the MetaStructure framework by name and display
 * name, with no fields listed.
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
	internal class _BluetoothManagementRequestLeafAttributeGetDeviceName_Descriptor
		: Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothManagementRequestLeafAttributeGetDeviceName>
	{
		public _BluetoothManagementRequestLeafAttributeGetDeviceName_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeGetDeviceName", "Bluetooth Management Request Leaf Attribute  Get Device Name", "", null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Empty, matching the class, whose GetSpecificByteLength is 0 and whose Pack adds
			// nothing to the base part.
			return new IFieldDescriptor[] {
			};
		}
	}
}
