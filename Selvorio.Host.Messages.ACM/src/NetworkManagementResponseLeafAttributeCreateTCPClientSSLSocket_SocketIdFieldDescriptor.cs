/*
 * Lets the MetaStructure framework read and write the one-byte SocketId of a
 * NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket, registered as "SocketId" with
 * the label "Socket". GetValue and SetValue pass straight through to the parent's SocketId
 * property.
 */
using System;

namespace Selvorio.Host.Messages.ACM
{
	internal class NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_SocketIdFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_SocketIdFieldDescriptor()
			: base("SocketId", "Socket", "")
		{
		}

		public override System.Byte GetValue(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket parent)
		{
			return parent.SocketId;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket parent, System.Byte value)
		{
			parent.SocketId = value;
		}
	}
}
