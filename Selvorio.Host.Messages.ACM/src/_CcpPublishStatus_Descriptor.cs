/*
 * Lists the named values of CcpPublishStatus for the MetaStructure framework over a Byte
 * underlying type, matching the single byte SendPublishPacket packs for Code.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpPublishStatus_Descriptor : EnumDescriptor<CcpPublishStatus, Byte>, IGetEntries
    {
        public _CcpPublishStatus_Descriptor()
         : base(@"CcpPublishStatus",
                @"CCP Publish Status ",
                @"", false)
        {
        }

           public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
           {
               // Values are 0, 1 and 8, with gaps; unpacking casts any byte, so values with no
               // entry here can still appear.
               return new []{ 
                   new EnumEntryDescriptor<Byte> ( "SUCCESS", "SUCCESS " , @"", 0, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "NOAUTH", "No Authentication" , @"", 1, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "UNKNOWN", "UNKNOWN " , @"", 8, EnumEntryOptions.None ),
               };
          }

          IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries() {return GetEntries();}
    }
}
