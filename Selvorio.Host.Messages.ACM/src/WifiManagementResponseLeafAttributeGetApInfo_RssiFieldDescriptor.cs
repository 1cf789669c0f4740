/*
 * Describes the Rssi field of a GetApInfo leaf attribute, which is read and written directly on
 * the parent. Its type is sbyte, so values run from -128 to 127 rather than 0 to 255.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_RssiFieldDescriptor : FieldDescriptor<sbyte, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_RssiFieldDescriptor() : base("Rssi", "Rssi", "")
		{
		}

		public override sbyte GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.Rssi;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, sbyte value)
		{
			parent.Rssi = value;
		}
	}
}
