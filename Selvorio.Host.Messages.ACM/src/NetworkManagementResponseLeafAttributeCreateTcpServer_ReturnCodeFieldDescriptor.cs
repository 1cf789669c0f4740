namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Gives the MetaStructure framework typed access to the ReturnCode of a
	/// NetworkManagementResponseLeafAttributeCreateTcpServer, named "ReturnCode" and labelled
	/// "Return Code" as WriteDescription prints it. SetValue passes through the property setter, so
	/// an equal value raises no PropertyChanged.
	/// </summary>
	internal class NetworkManagementResponseLeafAttributeCreateTcpServer_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<Selvorio.Host.Messages.ACM.AcmReturnCode, NetworkManagementResponseLeafAttributeCreateTcpServer>
	{
		public NetworkManagementResponseLeafAttributeCreateTcpServer_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateTcpServer parent)
		{
			return parent.ReturnCode;
		}

		public override  void SetValue(NetworkManagementResponseLeafAttributeCreateTcpServer parent, Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
