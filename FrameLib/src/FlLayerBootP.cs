using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents the BootP layer and all of its functionalities.
    /// </summary>
    public class FlLayerBootP : FlLayer
    {
        #region Constants

        #endregion // Constants

        #region Members
        /// <summary>
        /// The message type - 1.
        /// </summary>
        public FlBootpOpCodes OpCode { get; set; }

        /// <summary>
        /// Hardware type of the client - 1 for Ethernet.
        /// </summary>
        public byte HardwareType { get; set; }

        /// <summary>
        /// Hardware address length of the client - 6 for Ethernet.
        /// </summary>
        public byte HardwareLength { get; set; }

        /// <summary>
        /// The hop count of the message.
        /// </summary>
        public byte Hops { get; set; }

        /// <summary>
        /// A transaction Id.
        /// </summary>
        public uint Xid { get; set; }

        /// <summary>
        /// The time elapsed since the client began to acquire an address.
        /// </summary>
        public ushort Seconds { get; set; }

        /// <summary>
        /// The BOOTP flags field.
        /// </summary>
        public ushort Flags { get; set; }

        /// <summary>
        /// The IP address of the client.
        /// </summary>
        public IpAddress CiAddr { get; set; }

        /// <summary>
        /// The IP address of the client assigned by the server.
        /// </summary>
        public IpAddress YiAddr { get; set; }

        /// <summary>
        /// The IP address of the next server in the boot process, can be zeroed.
        /// </summary>
        public IpAddress SiAddr { get; set; }

        /// <summary>
        /// The IP address of the BOOTP relay agent.
        /// </summary>
        public IpAddress GiAddr { get; set; }

        /// <summary>
        /// The hardware address of the client.
        /// </summary>
        public MacAddress ChAddr
        {
            get
            {
                byte[] addr = new byte[6];
                Array.Copy(chaddr, addr, 6);
                return new MacAddress(addr);
            }
            set
            {
                byte[] bytes = value.ToBytes();
                Array.Copy(bytes, chaddr, 6);
            }
        }

        byte[] chaddr = new byte[16];

        /// <summary>
        /// The Optional server host name on which the client is booting.
        /// </summary>
        public byte[] ServerName { get; set; }

        /// <summary>
        /// The boot file name.
        /// </summary>
        public byte[] FileName { get; set; }

        /// <summary>
        /// The options in the BOOTP packet represented in a list.
        /// </summary>
        public List<FlBootpOptionBase> Options { get; private set; }

        private byte[] MagicCookie
        {
            get
            {
                return new byte[] { 99, 130, 83, 99 };
            }
        }

        #endregion // Members

        #region Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public FlLayerBootP()
        {
            HardwareType = 1;
            HardwareLength = 6;
            CiAddr = new IpAddress();
            YiAddr = new IpAddress();
            SiAddr = new IpAddress();
            GiAddr = new IpAddress();
            ServerName = new byte[64];
            FileName = new byte[128];
            Options = new List<FlBootpOptionBase>();
            Options.Add(new FlBootpMagicCookie());
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the layer from.</param>
        public FlLayerBootP(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Query function that can tell what the length of the PPPoE header will be, if we packed
        /// all the current members into the byte array.
        /// </summary>
        /// <returns>The length of the PPPoE Header</returns>
        public ushort GetPppoeLength()
        {
            ushort length = 0;
            foreach (FlBootpOptionBase op in Options)
                length += op.GetOptionSize();
            return (ushort)(236 + length);
        }

        /// <summary>
        /// Adds the inserted option to the end of the options in the BOOTP packet. Does not include an end by option.
        /// </summary>
        /// <param name="newOption">The option to add.</param>
        public void AddOption(FlBootpOptionBase newOption)
        {
            if (Options.Count > 0 && Options[Options.Count - 1].Type == FlBootpOptionType.End)
                Options.Insert(Options.Count - 1, newOption);
            else
                Options.Add(newOption);
        }

        /// <summary>
        /// Clears options in the BOOTP packet.
        /// </summary>
        public void ClearOptions()
        {
            Options.Clear();
        }

        /// <summary>
        /// Fills all dynamic fields of the layer.
        /// </summary>
        public void FillDynamicFields()
        {
        }

        #endregion // Methods

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)OpCode);
            b.Write(HardwareType);
            b.Write(HardwareLength);
            b.Write(Hops);
            b.Write(Xid);
            b.Write(Seconds);
            b.Write(Flags);
            CiAddr.Pack(b);
            YiAddr.Pack(b);
            SiAddr.Pack(b);
            GiAddr.Pack(b);
            b.Write(chaddr);
            b.Write(ServerName);
            b.Write(FileName);
            if (Options.Count > 0)
            {
                foreach (FlBootpOptionBase op in Options)
                    op.Pack(b);
            }
        }

        /// <summary>
        /// Unpacks this instance from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            OpCode = (FlBootpOpCodes)b.ReadByte();
            HardwareType = b.ReadByte();
            HardwareLength = b.ReadByte();
            Hops = b.ReadByte();
            Xid = b.ReadUInt32();
            Seconds = b.ReadUInt16();
            Flags = b.ReadUInt16();
            CiAddr.Unpack(b);
            YiAddr.Unpack(b);
            SiAddr.Unpack(b);
            GiAddr.Unpack(b);
            chaddr = b.ReadBytes(16);
            ServerName = b.ReadBytes(64);
            FileName = b.ReadBytes(128);
            Options.Clear();
            while (b.BaseStream.Position < b.BaseStream.Length)
            {
                FlBootpOptionType type = (FlBootpOptionType)b.ReadByte();
                b.BaseStream.Position -= 1;
                Options.Add(FlBootpOptionBase.UnpackOption(type, b));
            }
        }

        private bool IsMagicCookie(byte[] mcBytes)
        {
            if (mcBytes.Length != 4)
                return false;
            for (int i = 0; i < mcBytes.Length; i++)
            {
                if (mcBytes[i] != MagicCookie[i])
                    return false;
            }
            return true;
        }
    }
}
