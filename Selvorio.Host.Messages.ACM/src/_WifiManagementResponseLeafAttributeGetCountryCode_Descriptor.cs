/*
 * Describes the GetCountryCode response attribute as a structure with no length-field info. Each
 * GetFields call returns a new array holding one entry, the CountryCode field descriptor. On the
 * attribute, that list must hold exactly two bytes, and it packs to 2 bytes.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptor

	internal class _WifiManagementResponseLeafAttributeGetCountryCode_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetCountryCode>
	{
		public _WifiManagementResponseLeafAttributeGetCountryCode_Descriptor() :
			base("WifiManagementResponseLeafAttributeGetCountryCode", "Wifi Management Response Leaf Attribute Get Country Code", "", (ILengthFieldInfo)null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
			new WifiManagementResponseLeafAttributeGetCountryCode_CountryCodeFieldDescriptor()
		};
		}
	}

	#endregion Descriptor
}
