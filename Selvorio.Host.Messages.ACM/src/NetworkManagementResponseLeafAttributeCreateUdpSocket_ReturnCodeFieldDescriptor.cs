namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Gives the MetaStructure framework typed access to the ReturnCode of a
	/// NetworkManagementResponseLeafAttributeCreateUdpSocket, named "ReturnCode" and labelled
	/// "Return Code" as WriteDescription prints it. SetValue passes through the property setter, so
	/// an equal value raises no PropertyChanged.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateUdpSocket_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<Selvorio.Host.Messages.ACM.AcmReturnCode, NetworkManagementResponseLeafAttributeCreateUdpSocket>
	{
		public NetworkManagementResponseLeafAttributeCreateUdpSocket_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateUdpSocket parent)
		{
			return parent.ReturnCode;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateUdpSocket parent, Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
