using System;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Gives the MetaStructure framework typed access to the one-byte SocketId of a
	/// NetworkManagementResponseLeafAttributeCreateUdpSocket, labelled "Socket". SetValue uses the
	/// property setter, which ignores values equal to the current one.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateUdpSocket_SocketIdFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateUdpSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateUdpSocket_SocketIdFieldDescriptor()
			: base("SocketId", "Socket", "")
		{
		}

		public override System.Byte GetValue(NetworkManagementResponseLeafAttributeCreateUdpSocket parent)
		{
			return parent.SocketId;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateUdpSocket parent, System.Byte value)
		{
			parent.SocketId = value;
		}
	}
}
