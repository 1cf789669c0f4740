/*
 * Describes the BleBindMode enum to the meta-structure framework as byte-backed entries, with Bind
 * as 0 and UnBind as 1, reachable through both the typed path and the IGetEntries path.
 */
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class _BleBindMode_Descriptor : EnumDescriptor<BleBindMode, byte>, IGetEntries
    {
        public _BleBindMode_Descriptor() : base ("BleBindMode", "Ble Bind Mode", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
            {
                 new EnumEntryDescriptor<byte>("Bind", "Bind_Ble", "", 0, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("UnBind", "UnBind_Ble", "", 1, EnumEntryOptions.None)
            };
        }

        /// <summary>
        /// Callers holding only IGetEntries get the same two entries as the typed override.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    
    }   
}
