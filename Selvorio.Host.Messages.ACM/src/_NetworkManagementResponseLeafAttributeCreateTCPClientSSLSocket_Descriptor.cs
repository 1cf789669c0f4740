/*
 * Describes NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket to the MetaStructure
 * framework, giving it a name and a readable title. GetFields builds a new array on every call,
 * holding the ReturnCode descriptor first and the SocketId descriptor second, so each caller gets
 * its own descriptor instances.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket>
	{
		public _NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_Descriptor()
			: base("NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket", "Network Management Response Leaf Attribute Create TCP Client SSL Socket", "", null)
		{
		}

		public override System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_ReturnCodeFieldDescriptor(),
				new Selvorio.Host.Messages.ACM.NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_SocketIdFieldDescriptor()
			};
		}
	}
}
