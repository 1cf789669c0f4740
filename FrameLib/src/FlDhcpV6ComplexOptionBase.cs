using System.Collections.Generic;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the complex option of DHCPv6
    /// </summary>
    public abstract class FlDhcpV6ComplexOptionBase : FlDhcpV6OptionBase
    {
        #region Members

        /// <summary>
        /// Options contained in this instance
        /// </summary>
        public List<FlDhcpV6OptionBase> Options { get; private set; }

        /// <summary>
        /// Length of options in this instance
        /// </summary>
        protected ushort optionsLength;

        #endregion

        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlDhcpV6ComplexOptionBase()
        {
            Options = new List<FlDhcpV6OptionBase>();
        }

        /// <summary>
        /// Inserts a supported option into this instance
        /// </summary>
        /// <param name="newOption">Option to insert</param>
        public void AddOption(FlDhcpV6OptionBase newOption)
        {
            Options.Add(newOption);
        }

        /// <summary>
        /// Gets base length of this option (the length of option fields)
        /// </summary>
        /// <returns>The length of the option fields in bytes</returns>
        internal abstract ushort GetBaseLength();

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader. Assumes BaseStream is positioned
        /// at the start of the option
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
        }

        /// <summary>
        /// Fills all dynamic fields of this instance
        /// </summary>
        public override void FillDynamicFields()
        {
            foreach (FlDhcpV6OptionBase op in Options)
            {
                op.FillDynamicFields();
            }
        }

        /// <summary>
        /// Packs options
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        protected void PackOptions(IEndianBinaryWriter b)
        {
            foreach (FlDhcpV6OptionBase op in Options)
                op.Pack(b);
        }

        /// <summary>
        /// Unpacks options
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        protected void UnpackOptions(IEndianBinaryReader b)
        {
            long start = b.BaseStream.Position;
            ushort length = (ushort)(OptionLength - GetBaseLength());
            long end = start + length;
            while (b.BaseStream.Position < end)
            {
                ushort code = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(code))
                {
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)code));
                }
                else
                {
                    ushort skipLength = b.ReadUInt16();
                    b.BaseStream.Position += skipLength;
                }
            }
        }

        /// <summary>
        /// Gets the length of options in this instance
        /// </summary>
        /// <returns>The packed length of the options in bytes</returns>
        protected ushort GetOptionsLength()
        {
            MemoryStream ms = new MemoryStream();
            IEndianBinaryWriter b = new EndianBinaryWriter(ms, Endianness.BigEndian);
            PackOptions(b);
            return (ushort)ms.ToArray().Length;
        }

        #endregion
    }
}
