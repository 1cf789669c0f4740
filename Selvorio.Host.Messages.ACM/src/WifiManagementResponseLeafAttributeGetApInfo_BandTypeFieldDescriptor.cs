/*
 * Exposes the BandType property of a GetApInfo leaf attribute as a named field. GetValue reads it
 * and SetValue assigns it directly on the parent instance passed in, with no conversion of the
 * WifiBandType value.
 */
using System;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_BandTypeFieldDescriptor : FieldDescriptor<WifiBandType, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_BandTypeFieldDescriptor() : base("BandType", "Band Type", "")
		{
		}

		public override WifiBandType GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.BandType;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, WifiBandType value)
		{
			parent.BandType = value;
		}
	}
}
