/*
 * Describes the GetWifiSleepParam response structure to the framework by pairing its code and
 * display names with the descriptors for its two fields. Framework code can walk GetFields to
 * reach each value through its descriptor's GetValue and SetValue.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure descriptor for structure WifiManagementResponseLeafAttributeGetWifiSleepParam.
	/// </summary>
	internal class _WifiManagementResponseLeafAttributeGetWifiSleepParam_Descriptor
		: StructureDescriptor<WifiManagementResponseLeafAttributeGetWifiSleepParam>
	{
		/// <summary>
		/// The base receives the class name and a spaced display form of it.
		/// </summary>
		public _WifiManagementResponseLeafAttributeGetWifiSleepParam_Descriptor()
			: base("WifiManagementResponseLeafAttributeGetWifiSleepParam", "Wifi Management Response Leaf Attribute Get Wifi Sleep Param", "",
				null)
		{
		}

		/// <summary>
		/// Get the fields of the structure.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order matches Pack and UnpackClassifiedFields: the two-byte delay first, then
			// the one-byte interval. Each call builds a new array with new descriptor instances.
			return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeGetWifiSleepParam_ReturnToSleepDelayFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetWifiSleepParam_ListenIntervalFieldDescriptor()
			};
		}
	}
}
