/*
 * Describes the BleReceiveDataType enum to the meta-structure framework as eight byte-backed
 * entries numbered 0 through 7, one for each kind of received data from discovery to indication.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class _BleReceiveDataType_Descriptor : EnumDescriptor<BleReceiveDataType, byte>, IGetEntries
    {
        public _BleReceiveDataType_Descriptor() : base ("BleReceiveDataType", "Ble Receive Data Type", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Values are contiguous from 0, so NoType takes the zero byte and any byte above 7
            // matches no entry; for example, 6 maps to NotificationType and 7 to IndicationType.
            return new EnumEntryDescriptor<byte>[] 
            {
                 new EnumEntryDescriptor<byte>("NoType", "No Type", "", 0, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("DiscoveryType", "Discovery Type", "", 1, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("ReadType", "Read Type", "", 2, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("WriteType", "Write Type", "", 3, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("ExecuteWriteType", "Execute Write Type", "", 4, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("ConfigureType", "Configure Type", "", 5, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("NotificationType", "Notification Type", "", 6, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("IndicationType", "Indication Type", "", 7, EnumEntryOptions.None)
            };
        }

        /// <summary>
        /// Lets callers holding only the non-generic IGetEntries interface enumerate the same eight
        /// entries.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    
    }   
}
