/*
 * Describes the AcmSocketOptionId byte enum for the metadata framework, with six consecutive
 * entries from 0 to 5: two IP header options, a TCP option, a multicast TTL, and adding or
 * dropping multicast membership.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSocketOptionId
    /// </summary>
    internal class _AcmSocketOptionId_Descriptor : EnumDescriptor<AcmSocketOptionId,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmSocketOptionId_Descriptor()
            : base("AcmSocketOptionId",
                   "Acm Socket Option Id",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new array on each call; the values are 0 to 5 with no gaps, so 6 and above are
        /// unnamed.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("IpTos",
													"Ip Tos",
													"",
													0),
					new EnumEntryDescriptor<byte>("IpTtl",
													"Ip Ttl",
													"",
													1),
					new EnumEntryDescriptor<byte>("TcpNoDelay",
													"Tcp No Delay",
													"",
													2),
					new EnumEntryDescriptor<byte>("IpMulticastTtl",
													"Ip Multicast Ttl",
													"",
													3),
					new EnumEntryDescriptor<byte>("IpAddMembership",
													"Ip Add Membership",
													"",
													4),
					new EnumEntryDescriptor<byte>("IpDropMembership",
													"Ip Drop Membership",
													"",
													5),

                };
            }
            /// <summary>
            /// Forwards to GetEntries for non-generic callers.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return GetEntries();
            }
    }
}
