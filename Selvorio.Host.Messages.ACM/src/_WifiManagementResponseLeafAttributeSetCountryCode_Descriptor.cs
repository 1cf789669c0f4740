/*
 * Describes the SetCountryCode response structure to the framework, giving its names and its
 * single ReturnCode field descriptor. Generic code then gets or sets the field through that
 * descriptor alone.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure descriptor for structure WifiManagementResponseLeafAttributeSetCountryCode.
	/// </summary>
	internal class _WifiManagementResponseLeafAttributeSetCountryCode_Descriptor
		: StructureDescriptor<WifiManagementResponseLeafAttributeSetCountryCode>
	{
		public _WifiManagementResponseLeafAttributeSetCountryCode_Descriptor()
			: base("WifiManagementResponseLeafAttributeSetCountryCode", "Wifi Management Response Leaf Attribute Set Country Code", "",
				null)
		{
		}

		/// <summary>
		/// Get the fields of the structure.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The single entry matches the one-byte packed body. Each call builds a new array with
			// a new descriptor instance.
			return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeSetCountryCode_ReturnCodeFieldDescriptor()
			};
		}
	}
}
