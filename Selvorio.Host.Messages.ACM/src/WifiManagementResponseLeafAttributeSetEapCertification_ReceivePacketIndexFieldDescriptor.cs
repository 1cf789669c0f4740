/*
 * Gives framework code typed access to the ReceivePacketIndex byte of a SetEapCertification
 * response through the FieldDescriptor base.
 */
using System;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field SetEapCertification.ReceivePacketIndex.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetEapCertification_ReceivePacketIndexFieldDescriptor
	    : FieldDescriptor<byte, WifiManagementResponseLeafAttributeSetEapCertification>
	{
		public WifiManagementResponseLeafAttributeSetEapCertification_ReceivePacketIndexFieldDescriptor()
			: base("ReceivePacketIndex", "Receive Packet Index", "")
		{
		}

		public override byte GetValue(WifiManagementResponseLeafAttributeSetEapCertification parent)
		{
			// The index starts at 0 and is packed as the third and last body byte, after the two
			// type bytes.
			return parent.ReceivePacketIndex;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeSetEapCertification parent, byte value)
		{
			// The property setter ignores equal values, so PropertyChanged fires only when the
			// index changes.
			parent.ReceivePacketIndex = value;
		}
	}
}
