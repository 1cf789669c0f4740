using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the DHCPv6 layer
    /// </summary>
    public class FlLayerDhcpV6 : FlLayer
    {
        #region Members

        /// <summary>
        /// DHCPv6 message type
        /// </summary>
        public FlDhcpV6MessageTypes MessageType { get; set; }

        /// <summary>
        /// Transaction id (24 bits in length)
        /// </summary>
        public uint TransactionId { get; set; }

        /// <summary>
        /// Options in this layer
        /// </summary>
        public List<FlDhcpV6OptionBase> Options { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerDhcpV6()
            : this(FlDhcpV6MessageTypes.Advertise, 0)
        { }

        /// <summary>
        /// Constructor that assigns values to all members
        /// </summary>
        /// <param name="type">DHCPv6 message type</param>
        /// <param name="id">Transaction id</param>
        public FlLayerDhcpV6(FlDhcpV6MessageTypes type, uint id)
        {
            this.MessageType = type;
            this.TransactionId = id & 0xFFFFFF;
            Options = new List<FlDhcpV6OptionBase>();
        }

        /// <summary>
        /// Constructor. Fills this instance using an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public FlLayerDhcpV6(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Inserts a supported DHCPv6 option to the end of the list
        /// </summary>
        /// <param name="newOption">Option to insert</param>
        public void AddOption(FlDhcpV6OptionBase newOption)
        {
            Options.Add(newOption);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)MessageType);
            b.Write((byte)((TransactionId >> 16) & 0xFF));
            b.Write((ushort)(TransactionId & 0xFFFF));
            foreach (FlDhcpV6OptionBase op in Options)
                op.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            Options.Clear();
            this.MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            byte[] tmp = b.ReadBytes(3);
            this.TransactionId = (uint)((tmp[0] << 16) | (tmp[1] << 8) | tmp[2]);
            while (b.BaseStream.Position + 4 <= b.BaseStream.Length)
            {
                ushort opCode = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(opCode))
                {
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)opCode));
                }
                else
                {
                    ushort temp = b.ReadUInt16();
                    b.BaseStream.Position += temp;
                }
            }
        }

        /// <summary>
        /// Unpacks this instance as part of a Relay message option
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to rack from</param>
        /// <param name="length">Length of the option containing this instance</param>
        public void UnpackAsOption(IEndianBinaryReader b, ushort length)
        {
            Options.Clear();
            this.MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            byte[] tmp = b.ReadBytes(3);
            this.TransactionId = (uint)((tmp[0] << 16) | (tmp[1] << 8) | tmp[2]);
            int bytesLeft = 0;
            while (bytesLeft < length - 4)
            {
                ushort opCode = b.ReadUInt16();
                ushort temp = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(opCode))
                {
                    b.BaseStream.Position -= 2;
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)opCode));
                }
                else
                {
                    b.BaseStream.Position += temp;
                }
                bytesLeft += temp + 4;
            }
        }

        /// <summary>
        /// Fills all dynamic fields of this layer
        /// </summary>
        public void FillDynamicFields()
        {
            foreach (FlDhcpV6OptionBase op in Options)
                op.FillDynamicFields();
        }

        #endregion
    }
}
