/*
 * Gives field-level access to the Bssid MAC address of a GetApInfo leaf attribute. GetValue
 * returns the parent's Bssid, and SetValue writes the given MacAddress straight into it.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_BssidFieldDescriptor : FieldDescriptor<MacAddress, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_BssidFieldDescriptor() : base("Bssid", "Bssid", "")
		{
		}

		public override MacAddress GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.Bssid;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, MacAddress value)
		{
			parent.Bssid = value;
		}
	}
}
