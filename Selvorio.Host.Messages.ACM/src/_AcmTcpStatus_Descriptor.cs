/*
 * Describes AcmTcpStatus to the metadata framework as a byte-backed enum with two entries:
 * Disconnected as 0 and Connected as 1. The explicit IGetEntries implementation returns the same
 * list through the non-generic interface.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
   internal class _AcmTcpStatus_Descriptor
      : EnumDescriptor<AcmTcpStatus, byte>, IGetEntries
   {
      public _AcmTcpStatus_Descriptor()
         : base("AcmTcpStatus", "Acm Tcp Status", "", false)
      {
      }

      public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
      {
         // Each entry gives a name, display name, empty description, byte value and options, in
         // that order.
         return new EnumEntryDescriptor<byte>[]
         {
            new EnumEntryDescriptor<byte>("Disconnected", "Disconnected", "", 0, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Connected", "Connected", "", 1, EnumEntryOptions.None),
         };
      }

      IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
      {
         return GetEntries();
      }
   }
}
