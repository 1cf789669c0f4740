/*
 * Describes NetworkManagementResponseLeafAttributeCreateTcpServer to the MetaStructure framework
 * by name and title. On every call, GetFields creates fresh ReturnCode and SocketId descriptors,
 * in the order that Pack writes the two bytes.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeCreateTcpServer_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeCreateTcpServer>
	{
		public _NetworkManagementResponseLeafAttributeCreateTcpServer_Descriptor()
			: base("NetworkManagementResponseLeafAttributeCreateTcpServer", "Network Management Response Leaf Attribute Create TCP Server", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTcpServer_ReturnCodeFieldDescriptor(),
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTcpServer_SocketIdFieldDescriptor()
			};
		}
	}
}
