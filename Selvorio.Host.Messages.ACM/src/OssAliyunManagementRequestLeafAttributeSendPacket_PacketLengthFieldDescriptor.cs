/*
 * Exposes the derived PacketLength of the send-packet attribute as a read-only field. Its value is
 * the Packet count cast to ushort, so a 3-byte packet reads 3, and CanSetValue is false because no
 * stored value exists to assign.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for PacketLength.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeSendPacket_PacketLengthFieldDescriptor : FieldDescriptor<ushort, OssAliyunManagementRequestLeafAttributeSendPacket>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeSendPacket_PacketLengthFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeSendPacket_PacketLengthFieldDescriptor()
			:base("PacketLength", "Packet Length", "")
		{ }

		public override bool CanSetValue
		{
			get
			{
				return false;
			} 
		}

		/// <inheritdoc />
		public override ushort GetValue(OssAliyunManagementRequestLeafAttributeSendPacket parent)
		{
			return parent.PacketLength;
		}
	}
}
