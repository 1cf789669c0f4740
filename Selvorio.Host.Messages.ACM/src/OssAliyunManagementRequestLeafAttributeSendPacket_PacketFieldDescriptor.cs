/*
 * Gives the framework get and set access to the variable-length Packet list of the send-packet
 * attribute, shown as a value.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for Packet.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeSendPacket_PacketFieldDescriptor : FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeSendPacket>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeSendPacket_PacketFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeSendPacket_PacketFieldDescriptor()
			:base("Packet", "Packet", "")
		{ }

		/// <inheritdoc />
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Value;
			}
		}
		
		/// <inheritdoc />
		public override IListFieldInfo GetListInfo()
		{
			// Passes null for both size arguments and a new PacketLength descriptor, tying the
			// list to the ushort count that Pack writes before the packet bytes. The parent setter
			// rejects only null, so any count is allowed.
			return new ListFieldInfo<byte>(
				 null,
				 null,
				 new OssAliyunManagementRequestLeafAttributeSendPacket_PacketLengthFieldDescriptor() );
		}

		/// <inheritdoc />
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSendPacket parent)
		{
			return parent.Packet;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeSendPacket parent, IList<byte> value)
		{
			parent.Packet = value;
		}
	}
}
