/*
 * Gives the framework get and set access to the one-byte StreamID of the send-packet attribute,
 * which Pack writes right after the base fields and before PacketLength. Setting goes through the
 * parent setter, which raises PropertyChanged only on a change.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for StreamID.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeSendPacket_StreamIDFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeSendPacket>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeSendPacket_StreamIDFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeSendPacket_StreamIDFieldDescriptor()
			:base("StreamID", "Stream ID", "")
		{ }

		/// <inheritdoc />
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeSendPacket parent)
		{
			return parent.StreamID;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeSendPacket parent, byte value)
		{
			parent.StreamID = value;
		}
	}
}
