/*
 * Describes the AcmReturnCode byte enum for the metadata framework, naming 27 status values. The
 * values fall into separate blocks: 0 to 6 for general results, 96 to 101 for Wifi, 128 to 132 for
 * network and socket, 160 to 161 for Bt, and 176 to 182 for bucket and object results. Bytes in
 * the gaps between blocks have no entry.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmReturnCode
    /// </summary>
    internal class _AcmReturnCode_Descriptor : EnumDescriptor<AcmReturnCode,byte>, IGetEntries
    {
            /// <summary>
            /// Passes the internal name, a spaced display name, an empty description and false to
            /// the base.
            /// </summary>
            public _AcmReturnCode_Descriptor()
            : base("AcmReturnCode",
                   "Acm Return Code",
                   "",
					false)
        {
            
        }
        /// <summary>
        /// Builds a new array on every call. Within each block the values run in consecutive order,
        /// so a new code should take the next free number in its block and not reuse a value.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new EnumEntryDescriptor<byte>[]
                {

					new EnumEntryDescriptor<byte>("Success",
													"Success",
													"",
													0),
					new EnumEntryDescriptor<byte>("Failed",
													"Failed",
													"",
													1),
					new EnumEntryDescriptor<byte>("Pending",
													"Pending",
													"Command Pending",
													2),
					new EnumEntryDescriptor<byte>("TimeOut",
													"Time out",
													"",
													3),
					new EnumEntryDescriptor<byte>("BadParameter",
													"Bad Parameter",
													"",
													4),
					new EnumEntryDescriptor<byte>("Busy",
													"Busy",
													"",
													5),
					new EnumEntryDescriptor<byte>("Unsupported",
													"Unsupported",
													"",
													6),
					new EnumEntryDescriptor<byte>("WifiNotOn",
													"Wifi Not On",
													"",
													96),
					new EnumEntryDescriptor<byte>("WifiNotJoin",
													"Wifi Not Join",
													"",
													97),
					new EnumEntryDescriptor<byte>("WifiAlreadyJoin",
													"Wifi Already Join ",
													"",
													98),
					new EnumEntryDescriptor<byte>("WifiAlreadyOn",
													"Wifi Already On",
													"",
													99),
					new EnumEntryDescriptor<byte>("WifiAlreadySetAp",
													"Wifi Already Set Ap",
													"",
													100),
					new EnumEntryDescriptor<byte>("WifiBadChannel",
													"Wifi Bad Channel",
													"",
													101),
					new EnumEntryDescriptor<byte>("NetworkNoIP",
													"Network No IP",
													"",
													128),
					new EnumEntryDescriptor<byte>("InvalidSocketId",
													"Invalid Socket Id",
													"",
													129),
					new EnumEntryDescriptor<byte>("SocketNotConnected",
													"Socket Not Connected",
													"",
													130),
					new EnumEntryDescriptor<byte>("NoSocketResource",
													"No Socket Resource",
													"",
													131),
					new EnumEntryDescriptor<byte>("BindFailed",
													"Bind Failed",
													"",
													132),
					new EnumEntryDescriptor<byte>("BtNotOn",
													"Bt Not On",
													"",
													160),
					new EnumEntryDescriptor<byte>("BtNotConnect",
													"Bt Not Connect",
													"",
													161),
					new EnumEntryDescriptor<byte>("InvalidBucketName",
													"Invalid Bucket Name",
													"",
													176),
					new EnumEntryDescriptor<byte>("AccessDenied",
													"Access Denied",
													"",
													177),
					new EnumEntryDescriptor<byte>("TooManyBuckets",
													"Too Many Buckets",
													"",
													178),
					new EnumEntryDescriptor<byte>("BucketNotFound",
													"Bucket not found",
													"",
													179),
					new EnumEntryDescriptor<byte>("ObjectNotFound",
													"Object not found",
													"",
													180),
					new EnumEntryDescriptor<byte>("BucketNotEmpty",
													"Bucket Not Empty",
													"",
													181),
					new EnumEntryDescriptor<byte>("BadRequest",
													"Bad Request",
													"",
													182),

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
