/*
 * Lists the named values of CcpRpcRespStatus for the MetaStructure framework over a UInt32
 * underlying type, matching the 4 bytes SendRpcRequestPacket packs for StatusCode.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpRpcRespStatus_Descriptor : EnumDescriptor<CcpRpcRespStatus, UInt32>, IGetEntries
    {
        public _CcpRpcRespStatus_Descriptor()
         : base(@"CcpRpcRespStatus",
                @"CCP RPC Resp Status",
                @"", false)
        {
        }

           public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
           {
               // Entries are in ascending value order 9, 200, 403, 404; unpacking casts any
               // UInt32, so values outside this set can still appear.
               return new []{ 
                   new EnumEntryDescriptor<UInt32> ( "INTERNAL_ERROR", "INTERNAL ERROR" , @"", 9, EnumEntryOptions.None ),
               new EnumEntryDescriptor<UInt32> ( "SUCCESS", "SUCCESS " , @"", 200, EnumEntryOptions.None ),
               new EnumEntryDescriptor<UInt32> ( "FORBIDDEN", "FORBIDDEN" , @"", 403, EnumEntryOptions.None ),
               new EnumEntryDescriptor<UInt32> ( "NOTFOUND", "Not Found" , @"", 404, EnumEntryOptions.None ),
               };
          }

          /// <summary>
          /// The non-generic IGetEntries view returns the same entries as GetEntries.
          /// </summary>
          IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries() {return GetEntries();}
    }
}
