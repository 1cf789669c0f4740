/*
 * Describes the ScanWifiNetwork response structure to the framework, giving its code name, display
 * name and single ReturnCode field descriptor. Generic code then reaches the field only through
 * that descriptor.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure descriptor for structure WifiManagementResponseLeafAttributeScanWifiNetwork.
	/// </summary>
	internal class _WifiManagementResponseLeafAttributeScanWifiNetwork_Descriptor
		: StructureDescriptor<WifiManagementResponseLeafAttributeScanWifiNetwork>
	{
		public _WifiManagementResponseLeafAttributeScanWifiNetwork_Descriptor()
			: base("WifiManagementResponseLeafAttributeScanWifiNetwork", "Wifi Management Response Leaf Attribute Scan Wifi Network", "",
				null)
		{
		}

		/// <summary>
		/// Get the fields of the structure.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// There is one entry, matching the one-byte body returned by GetSpecificByteLength.
			// Each call returns a new array and a new descriptor.
			return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeScanWifiNetwork_ReturnCodeFieldDescriptor()
			};
		}
	}
}
