/*
 * IA_NA option. This class only sets the option code and the identity and timer values; the wire
 * layout, the length calculation and the nested options all come from FlDhcpV6IaOptionBase.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaNaOption : FlDhcpV6IaOptionBase
    {
        public FlDhcpV6IaNaOption()
            : this(0,0,0) { }

        public FlDhcpV6IaNaOption(UInt32 newId, UInt32 t1, UInt32 t2)
        {
            OptionCode = FlDhcpV6OptCodes.IaNa;
            IaId = newId;
            T1 = t1;
            T2 = t2;
        }

        public FlDhcpV6IaNaOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
    }
}
