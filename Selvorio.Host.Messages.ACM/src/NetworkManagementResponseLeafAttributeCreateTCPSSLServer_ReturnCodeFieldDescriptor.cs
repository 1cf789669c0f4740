/*
 * Lets the MetaStructure framework get and set the ReturnCode of a
 * NetworkManagementResponseLeafAttributeCreateTCPSSLServer under the name "ReturnCode" and the
 * label "Return Code", which WriteDescription also prints. SetValue uses the property setter, so
 * PropertyChanged fires only on a change.
 */
namespace Selvorio.Host.Messages.ACM
{
	internal class NetworkManagementResponseLeafAttributeCreateTCPSSLServer_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<Selvorio.Host.Messages.ACM.AcmReturnCode, NetworkManagementResponseLeafAttributeCreateTCPSSLServer>
	{
		public NetworkManagementResponseLeafAttributeCreateTCPSSLServer_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateTCPSSLServer parent)
		{
			return parent.ReturnCode;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTCPSSLServer parent, Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
