namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Lets the MetaStructure framework get and set the ReturnCode of a
	/// NetworkManagementResponseLeafAttributeCreateUDPSSLSocket under the name "ReturnCode" and the
	/// label "Return Code", which WriteDescription also prints. SetValue uses the property setter,
	/// so PropertyChanged fires only on a change.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<Selvorio.Host.Messages.ACM.AcmReturnCode, NetworkManagementResponseLeafAttributeCreateUDPSSLSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateUDPSSLSocket_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket parent)
		{
			return parent.ReturnCode;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket parent, Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
