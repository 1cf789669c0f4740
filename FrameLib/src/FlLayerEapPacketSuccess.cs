using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAP Success: code, identifier and a 2-byte length, which defaults to 4.
    /// </summary>
    public class FlLayerEapPacketSuccess : FlLayerEapPacket
    {
        /// <summary>
        /// Identifier of thie EAP packet.
        /// </summary>
        public byte Identifer { get; set; }


        /// <summary>
        /// Accounts for the length of the header fields.
        /// </summary>
        public ushort Length { get; set; }


        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerEapPacketSuccess()
        {
            Code = FlEapPacketCode.Success;
            Identifer = 0;
            Length = 4;
        }

        /// <summary>
        /// Constructor from a EndianBinaryReader
        /// </summary>
        /// <param name="b">EndianBinaryReader to unpack from.</param>
        public FlLayerEapPacketSuccess(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        internal override void FillDynamicFields()
        {
            base.FillDynamicFields();
        }


        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Identifer);
            b.Write(Length);
        }


        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Only the header is read, whatever Length claims.
            Identifer = b.ReadByte();
            Length = b.ReadUInt16();
        }
    }
}
