/*
 * Describes the AcmResetCode byte enum for the metadata framework. It has three entries, 0 to 2,
 * and unlike most descriptors here each one carries a non-empty description of its reset cause.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmResetCode
    /// </summary>
    internal class _AcmResetCode_Descriptor : EnumDescriptor<AcmResetCode,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty type description and false
            /// to the base.
            /// </summary>
            public _AcmResetCode_Descriptor()
            : base("AcmResetCode",
                   "Acm Reset Code",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Each call returns a new array of PowerOn = 0, External = 1 and Internal = 2.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("PowerOn",
													"Power On",
													"Power On or Hardware Reset",
													0),
					new EnumEntryDescriptor<byte>("External",
													"External",
													"External Software Reset By ACM",
													1),
					new EnumEntryDescriptor<byte>("Internal",
													"Internal",
													"Internal software reset by software",
													2),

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
