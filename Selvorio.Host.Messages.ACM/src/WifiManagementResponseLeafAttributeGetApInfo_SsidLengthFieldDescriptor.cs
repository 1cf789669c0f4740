/*
 * Exposes SsidLength, a single byte on the GetApInfo leaf attribute, as a field. The accessors
 * read and assign only that byte, so nothing here keeps it in step with the Ssid list's count.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_SsidLengthFieldDescriptor : FieldDescriptor<byte, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_SsidLengthFieldDescriptor() : base("SsidLength", "Ssid Length", "")
		{
		}

		public override byte GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.SsidLength;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, byte value)
		{
			parent.SsidLength = value;
		}
	}
}
