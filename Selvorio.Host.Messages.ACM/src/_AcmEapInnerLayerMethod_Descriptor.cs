/*
 * Describes the AcmEapInnerLayerMethod byte enum for the metadata framework, with two named
 * entries: Gtc = 6 and MsChapV2 = 26.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmEapInnerLayerMethod
    /// </summary>
    internal class _AcmEapInnerLayerMethod_Descriptor : EnumDescriptor<AcmEapInnerLayerMethod,byte>, IGetEntries
    {
            public _AcmEapInnerLayerMethod_Descriptor()
            : base("AcmEapInnerLayerMethod",
                   "Acm Eap Inner Layer Method",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Builds a new array on every call; any byte other than 6 or 26 has no entry here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Gtc",
													"Gtc",
													"",
													6),
					new EnumEntryDescriptor<byte>("MsChapV2",
													"Ms Chap V2",
													"",
													26),

                };
            }
            /// <summary>
            /// Exposes the same entries through the non-generic interface, which relies on
            /// IEnumerable covariance.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
