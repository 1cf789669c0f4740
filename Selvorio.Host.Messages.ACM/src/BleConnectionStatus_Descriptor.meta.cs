/*
 * Describes the BleConnectionStatus enum to the meta-structure framework: Disconnected is byte 0
 * and Connected is byte 1, so a zero byte reads as disconnected.
 */
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class _BleConnectionStatus_Descriptor : EnumDescriptor<BleConnectionStatus, byte>, IGetEntries
    {
        public _BleConnectionStatus_Descriptor() : base ("BleConnectionStatus", "Ble Connection Status", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on each call, holding the member name, display label and byte
            // value for every entry.
            return new EnumEntryDescriptor<byte>[] 
            {
                 new EnumEntryDescriptor<byte>("Disconnected", "Disconnected", "", 0, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("Connected", "Connected", "", 1, EnumEntryOptions.None)
            };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    
    }   
}
