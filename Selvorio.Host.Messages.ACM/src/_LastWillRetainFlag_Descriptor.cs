/*
 * Describes the LastWillRetainFlag enum to the metadata framework as byte values: 0 means the last
 * will message is not kept, and 1 keeps it as a retain message.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _LastWillRetainFlag_Descriptor : EnumDescriptor<LastWillRetainFlag, Byte>, IGetEntries {
        public _LastWillRetainFlag_Descriptor() : base("LastWillRetainFlag", "Last will retain flag", "", false) {}
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
            return new EnumEntryDescriptor<Byte>[] {
                new EnumEntryDescriptor<Byte>("LastMessageNotKeep", "last will message won't be keeped", "", (byte)0, EnumEntryOptions.None),
                new EnumEntryDescriptor<Byte>("LastMessageKeep", "Keep last will message as a retain message", "", (byte)1, EnumEntryOptions.None)
            };
        }
        /// <summary>
        /// Gives the framework's non-generic entry interface the same entries as GetEntries.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries() {
            return GetEntries();
        }
    }
}
