/*
 * Exposes the SecurityCode of a GetApInfo leaf attribute through a field descriptor named
 * SecurityCode and labelled Security Code. GetValue and SetValue pass the WifiSecurityCode value
 * to and from the parent unchanged.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_SecurityCodeFieldDescriptor : FieldDescriptor<WifiSecurityCode, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_SecurityCodeFieldDescriptor() : base("SecurityCode", "Security Code", "")
		{
		}

		public override WifiSecurityCode GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.SecurityCode;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, WifiSecurityCode value)
		{
			parent.SecurityCode = value;
		}
	}
}
