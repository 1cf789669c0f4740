/*
 * Describes the AcmLogLevel byte enum for the metadata framework as four ascending levels: None =
 * 0, Error = 1, Info = 2 and Debug = 3.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmLogLevel
    /// </summary>
    internal class _AcmLogLevel_Descriptor : EnumDescriptor<AcmLogLevel,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmLogLevel_Descriptor()
            : base("AcmLogLevel",
                   "Acm Log Level",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new array on each call; the entries run 0 to 3 in order, so a higher byte has
        /// no name.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("None",
													"None",
													"",
													0),
					new EnumEntryDescriptor<byte>("Error",
													"Error",
													"",
													1),
					new EnumEntryDescriptor<byte>("Info",
													"Info",
													"",
													2),
					new EnumEntryDescriptor<byte>("Debug",
													"Debug",
													"",
													3),

                };
            }
            /// <summary>
            /// Forwards to GetEntries for non-generic callers, relying on IEnumerable covariance.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
