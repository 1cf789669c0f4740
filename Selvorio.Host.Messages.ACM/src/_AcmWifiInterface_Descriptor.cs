/*
 * Describes AcmWifiInterface to the metadata framework as a byte-backed enum with four entries:
 * Station 0, Ap 1, P2p 2 and NoInterface 3. The explicit IGetEntries implementation exposes the
 * same list through the non-generic interface.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
   internal class _AcmWifiInterface_Descriptor
      : EnumDescriptor<AcmWifiInterface, byte>, IGetEntries
   {
      public _AcmWifiInterface_Descriptor()
         : base("AcmWifiInterface", "Acm Wifi Interface", "", false)
      {
      }

      public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
      {
         // NoInterface takes the highest value, 3, after the three interface kinds.
         return new EnumEntryDescriptor<byte>[]
         {
            new EnumEntryDescriptor<byte>("Station", "Station", "", 0, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("Ap", "Ap", "", 1, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("P2p", "P2P", "", 2, EnumEntryOptions.None),
            new EnumEntryDescriptor<byte>("NoInterface", "No Interface", "", 3, EnumEntryOptions.None),
         };
      }

      IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
      {
         return GetEntries();
      }
   }
}
