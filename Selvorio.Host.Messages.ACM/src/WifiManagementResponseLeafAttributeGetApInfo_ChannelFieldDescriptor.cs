/*
 * Binds the Channel byte of a GetApInfo leaf attribute to a field descriptor, so values pass
 * through GetValue and SetValue unchanged. Because it is a byte, Channel spans 0 to 255.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_ChannelFieldDescriptor : FieldDescriptor<byte, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_ChannelFieldDescriptor() : base("Channel", "Channel", "")
		{
		}

		public override byte GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.Channel;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, byte value)
		{
			parent.Channel = value;
		}
	}
}
