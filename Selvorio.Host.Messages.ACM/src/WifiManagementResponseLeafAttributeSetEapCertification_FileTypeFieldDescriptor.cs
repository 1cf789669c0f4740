/*
 * Gives framework code typed access to the FileType of a SetEapCertification response through the
 * FieldDescriptor base.
 */
using System;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field SetEapCertification.FileType.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetEapCertification_FileTypeFieldDescriptor
	    : FieldDescriptor<AcmCertificationFileType, WifiManagementResponseLeafAttributeSetEapCertification>
	{
		public WifiManagementResponseLeafAttributeSetEapCertification_FileTypeFieldDescriptor()
			: base("FileType", "File Type", "")
		{
		}

		public override AcmCertificationFileType GetValue(WifiManagementResponseLeafAttributeSetEapCertification parent)
		{
			// FileType defaults to Crt and is packed as the second body byte, right after
			// CertificationType.
			return parent.FileType;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeSetEapCertification parent, AcmCertificationFileType value)
		{
			// The property setter returns early on an equal value, so PropertyChanged is raised
			// only on change.
			parent.FileType = value;
		}
	}
}
