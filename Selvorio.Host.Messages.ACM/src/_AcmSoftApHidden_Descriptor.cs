/*
 * Describes the AcmSoftApHidden byte enum for the metadata framework: Disable = 0 and Enable = 1.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSoftApHidden
    /// </summary>
    internal class _AcmSoftApHidden_Descriptor : EnumDescriptor<AcmSoftApHidden,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmSoftApHidden_Descriptor()
            : base("AcmSoftApHidden",
                   "Acm Soft Ap Hidden",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new two-entry array each call; bytes above 1 have no entry.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Disable",
													"Disable",
													"",
													0),
					new EnumEntryDescriptor<byte>("Enable",
													"Enable",
													"",
													1),

                };
            }
            /// <summary>
            /// Forwards to GetEntries for callers that hold only the non-generic interface.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
