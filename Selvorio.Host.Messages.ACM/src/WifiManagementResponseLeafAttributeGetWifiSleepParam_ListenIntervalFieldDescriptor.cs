/*
 * Gives framework code typed get and set access to the ListenInterval byte of a GetWifiSleepParam
 * response by way of the FieldDescriptor base.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field GetWifiSleepParam.ListenInterval.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeGetWifiSleepParam_ListenIntervalFieldDescriptor
	    : FieldDescriptor<byte, WifiManagementResponseLeafAttributeGetWifiSleepParam>
	{
		/// <summary>
		/// The code name matches the property, and the display name is the spaced label that
		/// WriteDescription also prints.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetWifiSleepParam_ListenIntervalFieldDescriptor()
			: base("ListenInterval", "Listen Interval", "")
		{
		}

		public override byte GetValue(WifiManagementResponseLeafAttributeGetWifiSleepParam parent)
		{
			return parent.ListenInterval;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetWifiSleepParam parent, byte value)
		{
			// Assigning through the property means a PropertyChanged event for ListenInterval
			// fires only when the new byte differs from the stored one.
			parent.ListenInterval = value;
		}
	}
}
