/*
 * Describes the BleDiscoverType enum to the meta-structure framework as five byte-backed entries
 * numbered 0x01 to 0x05, running from discovering all services down to characteristic descriptors.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class _BleDiscoverType_Descriptor : EnumDescriptor<BleDiscoverType, byte>, IGetEntries
    {
        public _BleDiscoverType_Descriptor() : base ("BleDiscoverType", "Ble Discover Type", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Numbering starts at 0x01, so byte 0x00 matches no entry here; the values are
            // contiguous, with ServiceByUuid at 0x02 and CharacteristicDescriptors at 0x05.
            return new EnumEntryDescriptor<byte>[] 
            {
                 new EnumEntryDescriptor<byte>("ServiceAll", "Service All", "", 0x01, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("ServiceByUuid", "Service By Uuid", "", 0x02, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("IncludedServices", "Included Services", "", 0x03, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("Characteristics", "Characteristics", "", 0x04, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("CharacteristicDescriptors", "Characteristic Descriptors", "", 0x05, EnumEntryOptions.None)
            };
        }

        /// <summary>
        /// The IGetEntries path returns the same five entries.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    
    }   
}
