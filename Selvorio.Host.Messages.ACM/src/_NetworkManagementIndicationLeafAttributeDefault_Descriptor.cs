using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// The framework types are fully qualified because this file has no using for
	/// Selvorio.MetaStructure.Framework. Shortening the names would need that using added.
	/// </summary>
	internal class _NetworkManagementIndicationLeafAttributeDefault_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementIndicationLeafAttributeDefault>
	{
		public _NetworkManagementIndicationLeafAttributeDefault_Descriptor()
			: base("NetworkManagementIndicationLeafAttributeDefault", "Network Management Indication Leaf Attribute Default", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			// Empty because this indication carries no fields beyond the inherited part.
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
			};
		}
	}
}
