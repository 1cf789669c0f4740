/*
 * Describes the byte-backed BleScanMode enum, listing its values for both the typed and the
 * untyped entry interfaces.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages
{
    namespace ACM
    {
        class _BleScanMode_Descriptor :
            EnumDescriptor<BleScanMode, byte>, IGetEntries
        {
            public
            _BleScanMode_Descriptor()
            :
            base
            (
                "BleScanMode",
                "Ble Scan Mode",
                "",
                false
            )
            {
            }

            public override
            IEnumerable<EnumEntryDescriptor<byte>>
            GetEntries()
            {
                // A new array is built on each call, mapping Low to 1 and High to 2; no entry uses
                // 0.
                return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("Low", "LOW_SCAN", "", 1, EnumEntryOptions.None),
                    new EnumEntryDescriptor<byte>("High", "HIGH_SCAN", "", 2, EnumEntryOptions.None),
                };
            }

            /// <summary>
            /// Forwards to the typed list, so both interfaces yield the same entries.
            /// </summary>
            IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
            {
                return this.GetEntries();
            }
        }
    }
}
