/*
 * Describes NetworkManagementResponseLeafAttributeCreateTCPSSLServer to the MetaStructure
 * framework by name and title. GetFields returns a newly built array each time, listing ReturnCode
 * and then SocketId, the same order in which Pack writes and UnpackClassifiedFields reads them.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeCreateTCPSSLServer_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeCreateTCPSSLServer>
	{
		public _NetworkManagementResponseLeafAttributeCreateTCPSSLServer_Descriptor()
			: base("NetworkManagementResponseLeafAttributeCreateTCPSSLServer", "Network Management Response Leaf Attribute Create TCP SSL Server", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTCPSSLServer_ReturnCodeFieldDescriptor(),
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTCPSSLServer_SocketIdFieldDescriptor()
			};
		}
	}
}
