using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an EAPoL-Packet that encapsulates an EAP packet.
    /// </summary>
    public class FlLayerEapolDataEapPacket : FlLayerEapolData
    {
        public ushort Length { get; set; }

        public FlLayerEapPacket EapPacketBody { get; set; }


        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerEapolDataEapPacket()
        {
            Version = 2;
            Type = FlEapolPacketType.EapPacket;
            EapPacketBody = new FlLayerEapPacketRequest();
            Length = EapPacketBody.GetLength();
        }

        /// <summary>
        /// Constructor using its EAP Packet Body
        /// </summary>
        /// <param name="packetBody">The encapsulated EAP packet.</param>
        public FlLayerEapolDataEapPacket(FlLayerEapPacket packetBody)
        {
            Version = 2;
            Type = FlEapolPacketType.EapPacket;
            EapPacketBody = packetBody;
            Length = EapPacketBody.GetLength();
        }

        /// <summary>
        /// Constructor pulling the type of Eap Request
        /// it encapsulates through it.
        /// </summary>
        /// <param name="b">EndianBinaryReader to unpack from.</param>
        public FlLayerEapolDataEapPacket(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        internal override void FillDynamicFields()
        {
            Length = EapPacketBody.GetLength();
        }

        /// <summary>
        /// The length on the wire is always recomputed from the body, not taken from the Length
        /// property.
        /// </summary>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(EapPacketBody.GetLength());
            EapPacketBody.Pack(b);
        }


        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Length is stored as read and is not used to bound the inner packet.
            Length = b.ReadUInt16();
            EapPacketBody = FlLayerEapPacket.StaticUnpack(b);
        }
    }
}
