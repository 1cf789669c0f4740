/*
 * Exposes three fields of the HTTP Set TLS Certification request leaf attribute to the
 * metastructure framework as named field descriptors. Each descriptor reads from a parent instance
 * through its properties and, where allowed, writes back the same way. PayloadLength is read-only
 * here, and the PayloadContent byte list is linked to it through its list info.
 */
namespace Selvorio.Host.Messages.ACM {
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages;
using System.Collections.Generic;
using System;
using Utilities;


internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_CurrentPacketIndexFieldDescriptor : FieldDescriptor<byte, HttpManagementRequestLeafAttributeHttpSetTlsCertification> {
	public HttpManagementRequestLeafAttributeHttpSetTlsCertification_CurrentPacketIndexFieldDescriptor() :
		base ("CurrentPacketIndex", "Current Packet Index", "") {}
	public override byte GetValue (HttpManagementRequestLeafAttributeHttpSetTlsCertification parent) {
		return parent.CurrentPacketIndex;
	}
	public override void SetValue (HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, byte value) {
		parent.CurrentPacketIndex = value;
	}
}
internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementRequestLeafAttributeHttpSetTlsCertification> {
	public HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadLengthFieldDescriptor() :
		base ("PayloadLength", "Payload Length", "") {}
	/// <summary>
	/// Marks the field as not settable, and with no SetValue override, PayloadLength cannot be
	/// changed through this descriptor, only through the parent itself.
	/// </summary>
	public override bool CanSetValue { 
		get { return false; } 
	}
	public override ushort GetValue (HttpManagementRequestLeafAttributeHttpSetTlsCertification parent) {
		return parent.PayloadLength;
	}
}
internal class HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadContentFieldDescriptor : FieldDescriptor<IList<byte>, HttpManagementRequestLeafAttributeHttpSetTlsCertification> {
	public HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadContentFieldDescriptor() :
		base ("PayloadContent", "Payload Content", "") {}
	/// <summary>
	/// Builds the list metadata with its first two arguments null and a fresh PayloadLength
	/// descriptor as the third, tying the byte list to the length field; a new object is created on
	/// each call.
	/// </summary>
	public override IListFieldInfo GetListInfo () {
		return new ListFieldInfo<byte>(
			null, null, 
			new HttpManagementRequestLeafAttributeHttpSetTlsCertification_PayloadLengthFieldDescriptor());
	}
	public override IList<byte> GetValue (HttpManagementRequestLeafAttributeHttpSetTlsCertification parent) {
		return parent.PayloadContent;
	}
	public override void SetValue (HttpManagementRequestLeafAttributeHttpSetTlsCertification parent, IList<byte> value) {
		parent.PayloadContent = value;
	}
}
}
