/*
 * Describes AcmWifiClientEvent to the metadata framework as a byte-backed enum with two entries:
 * Join as 1 and Leave as 2. The explicit IGetEntries implementation exposes the same list through
 * the non-generic interface.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
   internal class _AcmWifiClientEvent_Descriptor
      : EnumDescriptor<AcmWifiClientEvent, byte>, IGetEntries
   {
      public _AcmWifiClientEvent_Descriptor()
         : base("AcmWifiClientEvent", "Acm Wifi Client Event", "", false)
      {
      }

      public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
      {
         // Values start at 1, so the byte 0 has no entry in this list.
         return new EnumEntryDescriptor<byte>[]
         {
            new EnumEntryDescriptor<byte>("Join", "Join", "", 1, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Leave", "Leave", "", 2, EnumEntryOptions.None),
         };
      }

      IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
      {
         return GetEntries();
      }
   }
}
