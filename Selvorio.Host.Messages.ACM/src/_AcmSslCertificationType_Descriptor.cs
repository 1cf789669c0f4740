/*
 * Describes the AcmSslCertificationType byte enum for the metadata framework with seven
 * consecutive entries from 0 to 5 and 6. Values 0 to 3 cover the CA certificate and the client
 * certificate, key and key password, and values 4 to 6 cover the server certificate, key and key
 * password.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSslCertificationType
    /// </summary>
    internal class _AcmSslCertificationType_Descriptor : EnumDescriptor<AcmSslCertificationType,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmSslCertificationType_Descriptor()
            : base("AcmSslCertificationType",
                   "Acm Ssl Certification Type",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Builds a new array on every call. The internal names are short and the display names are
        /// longer, so code that looks entries up by name must use the first string, for example
        /// "CA" and not "CA certification".
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("CA",
													"CA certification",
													"",
													0),
					new EnumEntryDescriptor<byte>("Client",
													"Client certification",
													"",
													1),
					new EnumEntryDescriptor<byte>("PrivateKey",
													"Client Private key",
													"",
													2),
					new EnumEntryDescriptor<byte>("PrivateKeyPassword",
													"Client Private key password",
													"",
													3),
					new EnumEntryDescriptor<byte>("ServerCertification",
													"Server Certification",
													"",
													4),
					new EnumEntryDescriptor<byte>("ServerPrivateKey",
													"Server Private key",
													"",
													5),
					new EnumEntryDescriptor<byte>("ServerPrivateKeyPasswrod",
													"Server Private key password",
													"",
													6),

                };
            }
            /// <summary>
            /// Forwards to GetEntries through the non-generic interface, relying on IEnumerable
            /// covariance.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
