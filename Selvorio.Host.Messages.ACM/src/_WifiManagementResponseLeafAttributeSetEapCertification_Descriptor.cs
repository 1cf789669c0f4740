/*
 * Describes the SetEapCertification response structure to the framework, naming it and listing
 * descriptors for its three one-byte fields. Framework code can enumerate these to read or write
 * CertificationType, FileType and ReceivePacketIndex without referring to the properties directly.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure descriptor for structure WifiManagementResponseLeafAttributeSetEapCertification.
	/// </summary>
	internal class _WifiManagementResponseLeafAttributeSetEapCertification_Descriptor
		: StructureDescriptor<WifiManagementResponseLeafAttributeSetEapCertification>
	{
		public _WifiManagementResponseLeafAttributeSetEapCertification_Descriptor()
			: base("WifiManagementResponseLeafAttributeSetEapCertification", "Wifi Management Response Leaf Attribute Set Eap Certification", "",
				null)
		{
		}

		/// <summary>
		/// Get the fields of the structure.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order mirrors the byte layout used by Pack and UnpackClassifiedFields:
			// certification type, then file type, then packet index, three bytes in total. Each
			// call creates a new array with new descriptors.
			return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor(),
				new WifiManagementResponseLeafAttributeSetEapCertification_FileTypeFieldDescriptor(),
				new WifiManagementResponseLeafAttributeSetEapCertification_ReceivePacketIndexFieldDescriptor()
			};
		}
	}
}
