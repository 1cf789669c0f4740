/*
 * Describes NetworkManagementResponseLeafAttributeCreateUdpSocket to the MetaStructure framework
 * by name and title. On every call, GetFields creates fresh ReturnCode and SocketId descriptors,
 * in the order that Pack writes the two bytes.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeCreateUdpSocket_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeCreateUdpSocket>
	{
		public _NetworkManagementResponseLeafAttributeCreateUdpSocket_Descriptor()
			: base("NetworkManagementResponseLeafAttributeCreateUdpSocket", "Network Management Response Leaf Attribute Create UDP Socket", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateUdpSocket_ReturnCodeFieldDescriptor(),
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateUdpSocket_SocketIdFieldDescriptor()
			};
		}
	}
}
