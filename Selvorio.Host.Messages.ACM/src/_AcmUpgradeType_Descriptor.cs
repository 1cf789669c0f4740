/*
 * Describes AcmUpgradeType to the metadata framework as a byte-backed enum with four entries: UART
 * 0, Wifi 1, Bt 2 and Ble 3. The explicit IGetEntries implementation exposes the same list through
 * the non-generic interface.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
   internal class _AcmUpgradeType_Descriptor
      : EnumDescriptor<AcmUpgradeType, byte>, IGetEntries
   {
      public _AcmUpgradeType_Descriptor()
         : base("AcmUpgradeType", "Acm Upgrade Type", "", false)
      {
      }

      public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
      {
         // The display name of the first entry, "UART", differs in case from its name "Uart".
         return new EnumEntryDescriptor<byte>[]
         {
            new EnumEntryDescriptor<byte>("Uart", "UART", "", 0, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Wifi", "Wifi", "", 1, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Bt", "Bt", "", 2, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ble", "Ble", "", 3, EnumEntryOptions.None),
         };
      }

      IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
      {
         return GetEntries();
      }
   }
}
