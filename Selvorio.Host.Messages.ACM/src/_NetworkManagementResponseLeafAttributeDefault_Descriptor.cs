/*
 * Describes NetworkManagementResponseLeafAttributeDefault to the MetaStructure framework by name
 * and title. GetFields returns a new empty array on each call, matching a class that adds no
 * fields beyond the base attribute.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeDefault_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeDefault>
	{
		public _NetworkManagementResponseLeafAttributeDefault_Descriptor()
			: base("NetworkManagementResponseLeafAttributeDefault", "Network Management Response Leaf Attribute Default", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
			};
		}
	}
}
