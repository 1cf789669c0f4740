/*
 * Lets framework code read and set the ReturnCode of a HideSoftAp response through the generic
 * FieldDescriptor base instead of the property itself.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Data structure for field HideSoftAp.ReturnCode.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeHideSoftAp_ReturnCodeFieldDescriptor
	    : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeHideSoftAp>
	{
		public WifiManagementResponseLeafAttributeHideSoftAp_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeHideSoftAp parent)
		{
			// ReturnCode defaults to Success on a new object, and Pack writes it as a single byte.
			return parent.ReturnCode;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeHideSoftAp parent, AcmReturnCode value)
		{
			// The property setter raises PropertyChanged only when the code actually changes.
			parent.ReturnCode = value;
		}
	}
}
