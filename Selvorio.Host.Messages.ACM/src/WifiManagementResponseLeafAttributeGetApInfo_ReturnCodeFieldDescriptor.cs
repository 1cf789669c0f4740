/*
 * Maps the ReturnCode of a GetApInfo leaf attribute to a descriptor field named ReturnCode and
 * labelled Return Code. GetValue and SetValue read and assign the parent's AcmReturnCode value
 * with no conversion.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "")
		{
		}

		public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.ReturnCode;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
