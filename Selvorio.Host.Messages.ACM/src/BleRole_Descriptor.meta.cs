/*
 * Describes the BleRole enum to the meta-structure framework: SlaveOnly is byte 0 and MasterSlave
 * is byte 1, exposed through both the typed path and the IGetEntries path.
 */
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    internal class _BleRole_Descriptor : EnumDescriptor<BleRole, byte>, IGetEntries
    {
        public _BleRole_Descriptor() : base ("BleRole", "Ble Role", "", false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, so no entry list is shared between callers.
            return new EnumEntryDescriptor<byte>[] 
            {
                 new EnumEntryDescriptor<byte>("SlaveOnly", "Slave Only", "", 0, EnumEntryOptions.None),
                 new EnumEntryDescriptor<byte>("MasterSlave", "Master Slave", "", 1, EnumEntryOptions.None)
            };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    
    }   
}
