/*
 * Describes the AcmHttpsCertificationType byte enum for the metadata framework: CaCertification =
 * 0 and ClientCertificatioin = 1, with display names that differ from the internal names.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmHttpsCertificationType
    /// </summary>
    internal class _AcmHttpsCertificationType_Descriptor : EnumDescriptor<AcmHttpsCertificationType,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmHttpsCertificationType_Descriptor()
            : base("AcmHttpsCertificationType",
                   "Acm Https Certification Type",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Builds a new array each call; only 0 and 1 are named.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("CaCertification",
													"CA Certification",
													"",
													0),
					new EnumEntryDescriptor<byte>("ClientCertificatioin",
													"Client Certificatioin",
													"",
													1),

                };
            }
            /// <summary>
            /// Forwards to GetEntries through the non-generic interface.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
