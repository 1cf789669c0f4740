/*
 * Describes the two-byte country code of WifiManagementResponseLeafAttributeGetCountryCode to the
 * metadata framework. Reads and writes pass straight through to the parent's CountryCode property,
 * and the value is displayed as raw bytes rather than as text or a number.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    internal class WifiManagementResponseLeafAttributeGetCountryCode_CountryCodeFieldDescriptor : FieldDescriptor<IList<Byte>, WifiManagementResponseLeafAttributeGetCountryCode>
    {
        public WifiManagementResponseLeafAttributeGetCountryCode_CountryCodeFieldDescriptor()
            :base("CountryCode", "Country Code", "")
        {

        }
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.AsBytes;
            }
        }
        public override IListFieldInfo GetListInfo()
        {
            // Passes 2 for both size arguments and no count field descriptor. The EAP method lists
            // elsewhere do the opposite: null sizes plus a descriptor for the byte that carries
            // their count.
            return new ListFieldInfo<Byte>(2, 2, null);
        }
        public override IList<Byte> GetValue(WifiManagementResponseLeafAttributeGetCountryCode parent)
        {
            return parent.CountryCode;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetCountryCode parent, IList<Byte> value)
        {
            parent.CountryCode = value;
        }
    }
}
