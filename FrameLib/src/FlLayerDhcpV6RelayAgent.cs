using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents DHCPv6 Relay Agent layer
    /// </summary>
    public class FlLayerDhcpV6RelayAgent : FlLayer
    {
        #region Members

        /// <summary>
        /// DHCPv6 message type
        /// </summary>
        public FlDhcpV6MessageTypes MessageType { get; set; }

        /// <summary>
        /// Hop counter for DHCP messages
        /// </summary>
        public byte HopCount { get; set; }

        /// <summary>
        /// IPv6 address of the relay agent
        /// </summary>
        public Ipv6Address LinkAddress { get; set; }

        /// <summary>
        /// IPv6 address of the message sender
        /// </summary>
        public Ipv6Address PeerAddress { get; set; }

        /// <summary>
        /// Options in this layer
        /// </summary>
        public List<FlDhcpV6OptionBase> Options { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerDhcpV6RelayAgent()
            : this(FlDhcpV6MessageTypes.Advertise, 0, new Ipv6Address(), new Ipv6Address())
        { }

        /// <summary>
        /// Constructor that assigns values to all members
        /// </summary>
        /// <param name="type">DHCPv6 Message type</param>
        /// <param name="hops">Hop count</param>
        /// <param name="linkAddr">IPv6 Address of the relay agent</param>
        /// <param name="peerAddr">IPv6 Address of the message sender</param>
        public FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes type, byte hops, Ipv6Address linkAddr, Ipv6Address peerAddr)
        {
            Options = new List<FlDhcpV6OptionBase>();
            this.MessageType = type;
            this.HopCount = hops;
            this.LinkAddress = linkAddr;
            this.PeerAddress = peerAddr;
        }

        /// <summary>
        /// Constructor. Fills this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public FlLayerDhcpV6RelayAgent(IEndianBinaryReader b)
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
        /// Clears the list of added options
        /// </summary>
        public void ClearOptions()
        {
            Options.Clear();
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)MessageType);
            b.Write(HopCount);
            LinkAddress.Pack(b);
            PeerAddress.Pack(b);
            foreach (FlDhcpV6OptionBase op in Options)
                op.Pack(b);
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            this.MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            this.HopCount = b.ReadByte();
            LinkAddress = new Ipv6Address(b);
            PeerAddress = new Ipv6Address(b);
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
            this.MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            this.HopCount = b.ReadByte();
            LinkAddress = new Ipv6Address(b);
            PeerAddress = new Ipv6Address(b);
            int bytesLeft = 0;
            while (bytesLeft < length - 34)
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
