using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// This descriptor has no fields of its own. The base gets the type name, a spaced display
	/// name, an empty description and null.
	/// </summary>
	internal class _NetworkManagementRequestLeafAttributeDefault_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementRequestLeafAttributeDefault>
	{
		public _NetworkManagementRequestLeafAttributeDefault_Descriptor()
			: base("NetworkManagementRequestLeafAttributeDefault", "Network Management Request Leaf Attribute Default", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			// Empty because this request carries no fields beyond the inherited part.
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
			};
		}
	}
}
