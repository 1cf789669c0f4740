/*
 * Lets the MetaStructure framework read and write the ReturnCode of a
 * NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket through a typed field descriptor,
 * registered under the name "ReturnCode" with the label "Return Code". GetValue and SetValue go
 * straight to the parent's ReturnCode property.
 */
namespace Selvorio.Host.Messages.ACM
{
	internal class NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<Selvorio.Host.Messages.ACM.AcmReturnCode, NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket parent)
		{
			return parent.ReturnCode;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket parent, Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
