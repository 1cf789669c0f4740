/*
 * Describes the Ssid byte list of a GetApInfo leaf attribute. It adds list metadata and a LongMode
 * display mode on top of accessors that hand the list reference to and from the parent as a whole.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	internal class WifiManagementResponseLeafAttributeGetApInfo_SsidFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementResponseLeafAttributeGetApInfo>
	{
		public WifiManagementResponseLeafAttributeGetApInfo_SsidFieldDescriptor() : base("Ssid", "Ssid", "")
		{
		}

		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.LongMode;
			}
		}

		/// <summary>
		/// Builds the list info with 32 as both of its first two arguments and null for the last
		/// two.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(32, 32, null, null);
		}

		public override IList<byte> GetValue(WifiManagementResponseLeafAttributeGetApInfo parent)
		{
			return parent.Ssid;
		}

		public override void SetValue(WifiManagementResponseLeafAttributeGetApInfo parent, IList<byte> value)
		{
			parent.Ssid = value;
		}
	}
}
