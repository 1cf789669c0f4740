/*
 * Lets framework code read and set the ReturnCode of a SetCountryCode response through the generic
 * FieldDescriptor base instead of the property itself.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field SetCountryCode.ReturnCode.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetCountryCode_ReturnCodeFieldDescriptor
	    : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetCountryCode>
	{
		public WifiManagementResponseLeafAttributeSetCountryCode_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetCountryCode parent)
		{
			// A new object holds Success, and Pack writes the code as one byte, the whole
			// structure-specific body.
			return parent.ReturnCode;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeSetCountryCode parent, AcmReturnCode value)
		{
			// The property setter ignores equal values, so PropertyChanged fires only when the
			// code changes.
			parent.ReturnCode = value;
		}
	}
}
