/*
 * Describes the HideSoftAp response structure to the framework, naming it and listing its single
 * ReturnCode field descriptor. Framework code can use that descriptor to get or set the code
 * without knowing the concrete type.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure descriptor for structure WifiManagementResponseLeafAttributeHideSoftAp.
	/// </summary>
	internal class _WifiManagementResponseLeafAttributeHideSoftAp_Descriptor
		: StructureDescriptor<WifiManagementResponseLeafAttributeHideSoftAp>
	{
		public _WifiManagementResponseLeafAttributeHideSoftAp_Descriptor()
			: base("WifiManagementResponseLeafAttributeHideSoftAp", "Wifi Management Response Leaf Attribute Hide Soft Ap", "",
				null)
		{
		}

		/// <summary>
		/// Get the fields of the structure.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The array holds one descriptor, which matches the one-byte body that Pack writes.
			// Every call creates new instances.
			return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeHideSoftAp_ReturnCodeFieldDescriptor()
			};
		}
	}
}
