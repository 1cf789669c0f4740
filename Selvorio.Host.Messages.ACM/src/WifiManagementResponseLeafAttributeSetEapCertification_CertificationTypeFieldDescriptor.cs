/*
 * Gives framework code typed access to the CertificationType of a SetEapCertification response
 * through the FieldDescriptor base, mirroring the structure's own property.
 */
using System;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field SetEapCertification.CertificationType.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor
	    : FieldDescriptor<AcmEapCertificationType, WifiManagementResponseLeafAttributeSetEapCertification>
	{
		public WifiManagementResponseLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor()
			: base("CertificationType", "Certification Type", "")
		{
		}

		public override AcmEapCertificationType GetValue(WifiManagementResponseLeafAttributeSetEapCertification parent)
		{
			// CertificationType defaults to CA on a new object and is packed as the first of the
			// structure's three body bytes.
			return parent.CertificationType;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeSetEapCertification parent, AcmEapCertificationType value)
		{
			// Assignment goes through the property setter, which raises PropertyChanged only when
			// the value differs.
			parent.CertificationType = value;
		}
	}
}
