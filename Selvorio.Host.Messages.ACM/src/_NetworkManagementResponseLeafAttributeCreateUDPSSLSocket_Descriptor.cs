/*
 * Describes NetworkManagementResponseLeafAttributeCreateUDPSSLSocket to the MetaStructure
 * framework by name and title. GetFields returns a newly built array each time, listing ReturnCode
 * and then SocketId, the same order in which Pack writes and UnpackClassifiedFields reads them.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeCreateUDPSSLSocket>
	{
		public _NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_Descriptor()
			: base("NetworkManagementResponseLeafAttributeCreateUDPSSLSocket", "Network Management Response Leaf Attribute Create UDP SSL Socket", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_ReturnCodeFieldDescriptor(),
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_SocketIdFieldDescriptor()
			};
		}
	}
}
