/*
 * Describes the Default response subclass with an empty field list; its only field, Leaf, is
 * listed among the common fields of the classified parent descriptor.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _EthernetDataManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<EthernetDataManagementResponseLeafAttributeDefault>
	{
		public _EthernetDataManagementResponseLeafAttributeDefault_Descriptor()
			:base("EthernetDataManagementResponseLeafAttributeDefault", "Ethernet Data Management Response Leaf Attribute Default", "")
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
			};
		}
	}
}
