/*
 * Models the option-request option, a list of 16-bit option codes. OptionLength is kept at twice
 * the number of codes by the constructor and by AddOption. Unpack rebuilds the list from the
 * stream.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6OptionRequestOption : FlDhcpV6OptionBase
    {
        /// <summary>
        /// Each requested code takes 2 bytes on the wire.
        /// </summary>
        private const UInt16 CodeLength = 2;

        public List<FlDhcpV6OptCodes> RequestedOptions { get; private set; }

        public FlDhcpV6OptionRequestOption()
            : this(new FlDhcpV6OptCodes[0]){}

        public FlDhcpV6OptionRequestOption(IEnumerable<FlDhcpV6OptCodes> opts)
        {
            OptionCode = FlDhcpV6OptCodes.RequestOption;
            RequestedOptions = new List<FlDhcpV6OptCodes>(opts);
            // For example, three codes give a length of 6.
            OptionLength = (UInt16)(RequestedOptions.Count * CodeLength);
        }

        public FlDhcpV6OptionRequestOption(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// The list is exposed directly, so only additions made through this method keep
        /// OptionLength in step.
        /// </summary>
        public void AddOption(FlDhcpV6OptCodes newOpt)
        {
            RequestedOptions.Add(newOpt);
            OptionLength += 2;
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            foreach( FlDhcpV6OptCodes opt in RequestedOptions)
            {
                b.Write((UInt16)opt);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            if (OptionLength > 0)
            {
                // Integer division, so a length of 6 yields 3 codes and a length of 5 yields 2.
                byte numCodes = (byte)(OptionLength/2);
                FlDhcpV6OptCodes[] opts = new FlDhcpV6OptCodes[numCodes];
                for (int i = 0; i < numCodes; i++)
                {
                    opts[i] = (FlDhcpV6OptCodes)b.ReadUInt16();
                }

                // The list is only replaced when the length is positive; a zero-length option
                // leaves whatever list was there, which is empty after this().
                RequestedOptions.Clear();
                RequestedOptions.AddRange(opts);
            }
        }

        public override void FillDynamicFields() { }
    }
}
