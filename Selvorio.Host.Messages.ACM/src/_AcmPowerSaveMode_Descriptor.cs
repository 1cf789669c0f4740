/*
 * Describes the AcmPowerSaveMode byte enum for the metadata framework: Disabled = 0 and Enabled =
 * 1.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmPowerSaveMode
    /// </summary>
    internal class _AcmPowerSaveMode_Descriptor : EnumDescriptor<AcmPowerSaveMode,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmPowerSaveMode_Descriptor()
            : base("AcmPowerSaveMode",
                   "Acm Power Save Mode",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new two-entry array each call; any byte other than 0 or 1 is unnamed.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Disabled",
													"Disabled",
													"",
													0),
					new EnumEntryDescriptor<byte>("Enabled",
													"Enabled",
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
