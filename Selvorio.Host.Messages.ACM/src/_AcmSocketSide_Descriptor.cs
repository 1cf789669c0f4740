/*
 * Describes the AcmSocketSide byte enum for the metadata framework: Local = 0 and Remote = 1.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSocketSide
    /// </summary>
    internal class _AcmSocketSide_Descriptor : EnumDescriptor<AcmSocketSide,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmSocketSide_Descriptor()
            : base("AcmSocketSide",
                   "Acm Socket Side",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Each call returns a new two-entry array; any other byte is unnamed.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Local",
													"Local",
													"",
													0),
					new EnumEntryDescriptor<byte>("Remote",
													"Remote",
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
