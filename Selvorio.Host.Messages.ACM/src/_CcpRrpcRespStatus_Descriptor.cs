/*
 * Lists the named values of CcpRrpcRespStatus for the MetaStructure framework over a Byte
 * underlying type, so every value fits in one byte.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpRrpcRespStatus_Descriptor : EnumDescriptor<CcpRrpcRespStatus, Byte>, IGetEntries
    {
        public _CcpRrpcRespStatus_Descriptor()
         : base(@"CcpRrpcRespStatus",
                @"CCP RRPC Resp Status",
                @"", false)
        {
        }

           public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
           {
               // Eleven entries with consecutive values 0 to 10; because 0 is RESPONSE_SUCCESS, a
               // zero-initialized value of this enum reads as success.
               return new []{ 
                   new EnumEntryDescriptor<Byte> ( "RESPONSE_SUCCESS", "RESPONSE_SUCCESS" , @"", 0, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "ERROR_VERSION", "ERROR_VERSION" , @"", 1, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "AUTH_FAILED", "AUTH_FAILED " , @"", 2, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "EXPIRED_CERT", "EXPIRED_CERT " , @"", 3, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "INVALID_TOKEN", "INVALID_TOKEN " , @"", 4, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "UNSAFE_DATA", "UNSAFE_DATA" , @"", 5, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "EXPIRED_TOKEN", "EXPIRED_TOKEN" , @"", 6, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "INTERNAL_ERROR", "INTERNAL_ERROR " , @"", 7, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "ERROR_PACKNAME", "ERROR_PACKNAME " , @"", 8, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "RPC_FAILED", "RPC_FAILED" , @"", 9, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "ERROR_SID", "ERROR_SID" , @"", 10, EnumEntryOptions.None ),
               };
          }

          /// <summary>
          /// Exposes the same entries through the non-generic IGetEntries interface, so callers
          /// that do not know the Byte type can still list them.
          /// </summary>
          IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries() {return GetEntries();}
    }
}
