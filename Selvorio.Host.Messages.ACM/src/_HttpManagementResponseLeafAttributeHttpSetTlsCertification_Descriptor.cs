/*
 * Supplies metadata for HttpManagementResponseLeafAttributeHttpSetTlsCertification: a structure
 * descriptor naming the type, and one field descriptor per payload field. Each field descriptor
 * reads and writes its field through the attribute's public property. A SetValue call therefore
 * goes through the same change check and notification as a direct assignment. GetFields lists the
 * fields in the order Pack writes them.
 */
namespace Selvorio.Host.Messages.ACM
{
	internal class _HttpManagementResponseLeafAttributeHttpSetTlsCertification_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification>
	{
		/// <summary>
		/// Passes the internal name, the display name, an empty description and null as the last
		/// argument.
		/// </summary>
		public _HttpManagementResponseLeafAttributeHttpSetTlsCertification_Descriptor()
			: base("HttpManagementResponseLeafAttributeHttpSetTlsCertification", "HTTP Management Response Leaf Attribute HTTP Set TLS Certification", "", null)
		{
		}

		/// <summary>
		/// Builds a new array on every call, in wire order: certification type, file type, packet
		/// index.
		/// </summary>
		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[]
			{
				new HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor(),
				new HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor(),
				new HttpManagementResponseLeafAttributeHttpSetTlsCertification_AckReceivedPacketIndexFieldDescriptor()
			};
		}
	}

	internal class HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType, global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification>
	{
		/// <summary>
		/// Display name and empty description follow the same pattern as the structure descriptor.
		/// </summary>
		public HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationTypeFieldDescriptor()
			: base("HttpsCertificationType", "Https Certification Type", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType GetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.HttpsCertificationType;
		}

		/// <summary>
		/// Writing through the property means an unchanged value raises no notification.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent, global::Selvorio.Host.Messages.ACM.AcmHttpsCertificationType value)
		{
			parent.HttpsCertificationType = value;
		}
	}
	internal class HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmCertificationFileType, global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementResponseLeafAttributeHttpSetTlsCertification_HttpsCertificationFileTypeFieldDescriptor()
			: base("HttpsCertificationFileType", "Https Certification File Type", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmCertificationFileType GetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.HttpsCertificationFileType;
		}

		/// <summary>
		/// Any enum value is accepted here. It is written to the wire later as a single byte.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent, global::Selvorio.Host.Messages.ACM.AcmCertificationFileType value)
		{
			parent.HttpsCertificationFileType = value;
		}
	}
	internal class HttpManagementResponseLeafAttributeHttpSetTlsCertification_AckReceivedPacketIndexFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<byte, global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification>
	{
		public HttpManagementResponseLeafAttributeHttpSetTlsCertification_AckReceivedPacketIndexFieldDescriptor()
			: base("AckReceivedPacketIndex", "Ack Received Packet Index", "")
		{
		}

		public override byte GetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent)
		{
			return parent.AckReceivedPacketIndex;
		}

		/// <summary>
		/// Accepts any byte, matching the raw 0 to 255 range of the property.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsCertification parent, byte value)
		{
			parent.AckReceivedPacketIndex = value;
		}
	}
}
