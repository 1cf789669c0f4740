using Utilities;

namespace FrameLib
{
    /// <summary>
    /// This class represents the ARP layer and all of its functionalities.
    /// </summary>
    public class FlLayerArp : FlLayer
    {
        #region Enums

        #endregion // Enums

        #region Members

        /// <summary>
        /// Two byte field containing ARP protocol hardware type (e.g. E_HardwareType.Ethernet).
        /// </summary>
        public ushort HardwareType { get; set; }

        /// <summary>
        /// Two byte field containing ARP protocol type (e.g. E_Protocol.IP).
        /// </summary>
        public ushort ProtocolType { get; set; }

        /// <summary>
        /// One byte field containing ARP protocol hardware length (e.g 6 for ethernet MAC).
        /// </summary>
        public byte HardwareLength { get; set; }

        /// <summary>
        /// One byte field containing ARP protocol length (e.g. 4 for IPv4).
        /// </summary>
        public byte ProtocolLength { get; set; }

        /// <summary>
        /// Two byte field containing ARP protocol operation code (e.g. E_OpCode.ARP_REQUEST).
        /// </summary>
        public FlArpOpCodes OpCode { get; set; }

        /// <summary>
        /// The sender hardware address, for ethernet 6 bytes.
        /// </summary>
        public MacAddress SenderMac { get; set; }

        /// <summary>
        /// The sender protocol address, for IPv4 4 bytes.
        /// </summary>
        public IpAddress SenderIp { get; set; }

        /// <summary>
        /// The target hardware address, for ethernet 6 bytes.
        /// </summary>
        public MacAddress DestinationMac { get; set; }

        /// <summary>
        /// The target protocol address, for IPv4 4 bytes.
        /// </summary>
        public IpAddress DestinationIp { get; set; }

        #endregion // Members

        /// <summary>
        /// Constructor.
        /// </summary>
        public FlLayerArp()
        {
            // The addresses are created up front so that Pack on a new instance has non-null
            // fields to write.
            SenderIp = new IpAddress();
            SenderMac = new MacAddress();
            DestinationIp = new IpAddress();
            DestinationMac = new MacAddress();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the header from.</param>
        public FlLayerArp(IEndianBinaryReader b)
            : this()
        {
            // The reader must be at the start of the ARP header, since Unpack reads every field in
            // wire order.
            Unpack(b);
        }

        #region Methos


        /// <summary>
        /// Packs the header into an IEndianBinaryWriter.
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack the header into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // The field order is the wire layout. Eight header bytes, then sender MAC, sender IP,
            // target MAC and target IP, 28 bytes for Ethernet with IPv4.
            b.Write(HardwareType);
            b.Write(ProtocolType);
            b.Write(HardwareLength);
            b.Write(ProtocolLength);
            // The opcode is sent as a 2-byte value.
            b.Write((ushort)OpCode);
            SenderMac.Pack(b);
            SenderIp.Pack(b);
            DestinationMac.Pack(b);
            DestinationIp.Pack(b);
        }

        /// <summary>
        /// Unpacks the header from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack the header from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Must stay in the same order as Pack.
            HardwareType = b.ReadUInt16();
            ProtocolType = b.ReadUInt16();
            HardwareLength = b.ReadByte();
            ProtocolLength = b.ReadByte();
            OpCode = (FlArpOpCodes)b.ReadUInt16();
            // Addresses are read as fixed 6-byte and 4-byte blocks, whatever HardwareLength and
            // ProtocolLength contain.
            SenderMac = new MacAddress(b.ReadBytes(6));
            SenderIp = new IpAddress(b.ReadBytes(4));
            DestinationMac = new MacAddress(b.ReadBytes(6));
            DestinationIp = new IpAddress(b.ReadBytes(4));
        }

        #endregion // Methods
    }
}
