/*
 * Describes the AcmStaStatusCode byte enum for the metadata framework, with four consecutive
 * states from 0 to 3: Wifi off, Wifi on, AP joined and AP disconnected.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmStaStatusCode
    /// </summary>
    internal class _AcmStaStatusCode_Descriptor : EnumDescriptor<AcmStaStatusCode,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmStaStatusCode_Descriptor()
            : base("AcmStaStatusCode",
                   "Acm Sta Status Code",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new array on each call; the values are 0 to 3 in order, so any higher byte has
        /// no name.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("WifiOff",
													"Wifi Off",
													"",
													0),
					new EnumEntryDescriptor<byte>("WifiOn",
													"Wifi On",
													"",
													1),
					new EnumEntryDescriptor<byte>("APJoined",
													"AP Joined",
													"",
													2),
					new EnumEntryDescriptor<byte>("APDisconnected",
													"AP Disconnected",
													"",
													3),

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
