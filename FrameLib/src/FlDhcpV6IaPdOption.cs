/*
 * IA_PD option. It sets only the code, identifier and timers; packing, unpacking and the length
 * calculation are all inherited from FlDhcpV6IaOptionBase.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaPdOption : FlDhcpV6IaOptionBase
    {
        public FlDhcpV6IaPdOption()
            : this(0,0,0) { }

        public FlDhcpV6IaPdOption(UInt32 newId, UInt32 t1, UInt32 t2)
        {
            OptionCode = FlDhcpV6OptCodes.IaPd;
            IaId = newId;
            T1 = t1;
            T2 = t2;
        }

        public FlDhcpV6IaPdOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
    }
}
