/*
 * Gives framework code typed get and set access to the ReturnToSleepDelay value of a
 * GetWifiSleepParam response through the FieldDescriptor base.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field GetWifiSleepParam.ReturnToSleepDelay.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeGetWifiSleepParam_ReturnToSleepDelayFieldDescriptor
	    : FieldDescriptor<ushort, WifiManagementResponseLeafAttributeGetWifiSleepParam>
	{
		public WifiManagementResponseLeafAttributeGetWifiSleepParam_ReturnToSleepDelayFieldDescriptor()
			: base("ReturnToSleepDelay", "Return To Sleep Delay", "")
		{
		}

		public override ushort GetValue(WifiManagementResponseLeafAttributeGetWifiSleepParam parent)
		{
			// The value is a ushort (0 to 65535), which Pack writes as the first two bytes of the
			// structure's three-byte body.
			return parent.ReturnToSleepDelay;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetWifiSleepParam parent, ushort value)
		{
			// The property setter returns early on an equal value, so PropertyChanged is raised
			// only on a real change.
			parent.ReturnToSleepDelay = value;
		}
	}
}
