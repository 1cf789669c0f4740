/*
 * Exposes the WifiMacAddress property of a GetWifiMacAddress response leaf through the generic
 * FieldDescriptor base, so framework code can read or write that field by descriptor instead of
 * through the property directly.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field GetWifiMacAddress.WifiMacAddress.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeGetWifiMacAddress_WifiMacAddressFieldDescriptor
	    : FieldDescriptor<Utilities.MacAddress, WifiManagementResponseLeafAttributeGetWifiMacAddress>
	{
		/// <summary>
		/// The first name passed to the base matches the property name, and the second is its
		/// spaced display form.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetWifiMacAddress_WifiMacAddressFieldDescriptor()
			: base("WifiMacAddress", "Wifi Mac Address", "")
		{
		}

		public override Utilities.MacAddress GetValue(WifiManagementResponseLeafAttributeGetWifiMacAddress parent)
		{
			return parent.WifiMacAddress;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetWifiMacAddress parent, Utilities.MacAddress value)
		{
			// The value is assigned straight to the parent's property, with no checks here.
			parent.WifiMacAddress = value;
		}
	}
}
