/*
 * Describes the AcmEapMethod byte enum for the metadata framework, with two entries: Tls = 13 and
 * Peap = 25.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmEapMethod
    /// </summary>
    internal class _AcmEapMethod_Descriptor : EnumDescriptor<AcmEapMethod,byte>, IGetEntries
    {
            public _AcmEapMethod_Descriptor()
            : base("AcmEapMethod",
                   "Acm Eap Method",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Each call returns a new array; the values are not consecutive, so 14 to 24 have no
        /// names.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Tls",
													"Tls",
													"",
													13),
					new EnumEntryDescriptor<byte>("Peap",
													"Peap",
													"",
													25),

                };
            }
            /// <summary>
            /// Returns the same entries typed as IEnumEntryDescriptor through IEnumerable
            /// covariance.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
