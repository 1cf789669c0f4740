using System;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Gives the MetaStructure framework typed access to the one-byte SocketId of a
	/// NetworkManagementResponseLeafAttributeCreateTcpServer, labelled "Socket". SetValue uses the
	/// property setter, which ignores values equal to the current one.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateTcpServer_SocketIdFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateTcpServer>
	{
		public NetworkManagementResponseLeafAttributeCreateTcpServer_SocketIdFieldDescriptor()
			: base("SocketId", "Socket", "")
		{
		}

		public override System.Byte GetValue(NetworkManagementResponseLeafAttributeCreateTcpServer parent)
		{
			return parent.SocketId;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTcpServer parent, System.Byte value)
		{
			parent.SocketId = value;
		}
	}
}
