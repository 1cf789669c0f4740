/*
 * Describes the AcmFlowControlType byte enum for the metadata framework: Software = 0 and Hardware
 * = 1.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmFlowControlType
    /// </summary>
    internal class _AcmFlowControlType_Descriptor : EnumDescriptor<AcmFlowControlType,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmFlowControlType_Descriptor()
            : base("AcmFlowControlType",
                   "Acm Flow Control Type",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new two-entry array on each call; bytes above 1 have no entry.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Software",
													"Software",
													"",
													0),
					new EnumEntryDescriptor<byte>("Hardware",
													"Hardware",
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
