/*
 * Describes the Default indication subclass with no fields of its own; Leaf is a common field of
 * the parent descriptor.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _HttpManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<HttpManagementIndicationLeafAttributeDefault>
	{
		public _HttpManagementIndicationLeafAttributeDefault_Descriptor()
			:base("HttpManagementIndicationLeafAttributeDefault", "HTTP Management Indication Leaf Attribute Default", "")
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
