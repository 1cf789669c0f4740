/*
 * Describes the AcmSocketType byte enum for the metadata framework: TcpClient = 0, TcpServer = 1,
 * TcpAcceptClient = 2 and Udp = 3. AcmSocket packs this value into a 3-bit field, so values 0 to 7
 * fit there, and TcpClient, being 0, is the AcmSocket default.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSocketType
    /// </summary>
    internal class _AcmSocketType_Descriptor : EnumDescriptor<AcmSocketType,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmSocketType_Descriptor()
            : base("AcmSocketType",
                   "Acm Socket Type",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Returns a new array on each call; 4 to 7 would fit in AcmSocket's bit field but have no
        /// names here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("TcpClient",
													"Tcp Client",
													"",
													0),
					new EnumEntryDescriptor<byte>("TcpServer",
													"Tcp Server",
													"",
													1),
					new EnumEntryDescriptor<byte>("TcpAcceptClient",
													"Tcp Accept Client",
													"",
													2),
					new EnumEntryDescriptor<byte>("Udp",
													"Udp",
													"",
													3),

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
