/*
 * Lets the MetaStructure framework get and set the one-byte SocketId of a
 * NetworkManagementResponseLeafAttributeCreateTCPSSLServer, labelled "Socket" as in
 * WriteDescription. SetValue goes through the property setter, which skips equal values without
 * raising PropertyChanged.
 */
using System;

namespace Selvorio.Host.Messages.ACM
{
	internal class NetworkManagementResponseLeafAttributeCreateTCPSSLServer_SocketIdFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateTCPSSLServer>
	{
		public NetworkManagementResponseLeafAttributeCreateTCPSSLServer_SocketIdFieldDescriptor()
			: base("SocketId", "Socket", "")
		{
		}

		public override System.Byte GetValue(NetworkManagementResponseLeafAttributeCreateTCPSSLServer parent)
		{
			return parent.SocketId;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTCPSSLServer parent, System.Byte value)
		{
			parent.SocketId = value;
		}
	}
}
