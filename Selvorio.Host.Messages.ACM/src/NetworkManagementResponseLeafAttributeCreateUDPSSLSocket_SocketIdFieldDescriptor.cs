using System;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Lets the MetaStructure framework get and set the one-byte SocketId of a
	/// NetworkManagementResponseLeafAttributeCreateUDPSSLSocket, labelled "Socket" as in
	/// WriteDescription. SetValue goes through the property setter, which skips equal values
	/// without raising PropertyChanged.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_SocketIdFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateUDPSSLSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_SocketIdFieldDescriptor()
			: base("SocketId", "Socket", "")
		{
		}

		public override System.Byte GetValue(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket parent)
		{
			return parent.SocketId;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket parent, System.Byte value)
		{
			parent.SocketId = value;
		}
	}
}
