/*
 * Describes the send-packet attribute to the framework and lists its three fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure Descriptor for OssAliyunManagementRequestLeafAttributeSendPacket.
	/// </summary>
	internal class _OssAliyunManagementRequestLeafAttributeSendPacket_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeSendPacket>
	{
		/// <summary>
		/// Create a new _OssAliyunManagementRequestLeafAttributeSendPacket_Descriptor
		/// </summary>
		public _OssAliyunManagementRequestLeafAttributeSendPacket_Descriptor()
			: base("OssAliyunManagementRequestLeafAttributeSendPacket", "OSS Aliyun Management Request Leaf Attribute Send Packet", "", null)
		{ }
		
		/// <inheritdoc />
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Lists StreamID, PacketLength and Packet in the order Pack writes them: one byte, a
			// two-byte count, then that many packet bytes. PacketLength is included even though it
			// is derived from the Packet count and cannot be set.
			return new IFieldDescriptor[]
            {
             new OssAliyunManagementRequestLeafAttributeSendPacket_StreamIDFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeSendPacket_PacketLengthFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeSendPacket_PacketFieldDescriptor(),
            };
		}
	}
}
