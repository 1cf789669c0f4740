/*
 * Lets framework code read and set the ReturnCode of a ScanWifiNetwork response through the
 * generic FieldDescriptor base instead of the property itself.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field ScanWifiNetwork.ReturnCode.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeScanWifiNetwork_ReturnCodeFieldDescriptor
	    : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeScanWifiNetwork>
	{
		public WifiManagementResponseLeafAttributeScanWifiNetwork_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeScanWifiNetwork parent)
		{
			// A new object starts with Success here, and the code travels as the structure's only
			// byte when packed.
			return parent.ReturnCode;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeScanWifiNetwork parent, AcmReturnCode value)
		{
			// The property setter skips equal values, so PropertyChanged fires only on a real
			// change.
			parent.ReturnCode = value;
		}
	}
}
