using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAP Failure: code, identifier and a 2-byte length, which defaults to 4, the header size.
    /// </summary>
    public class FlLayerEapPacketFailure : FlLayerEapPacket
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
        public FlLayerEapPacketFailure()
        {
            Code = FlEapPacketCode.Fail;
            Identifer = 0;
            Length = 4;
        }

        /// <summary>
        /// Constructor from a EndianBinaryReader
        /// </summary>
        /// <param name="b">EndianBinaryReader to unpack from.</param>
        public FlLayerEapPacketFailure(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion


        internal override void FillDynamicFields()
        {
        }


        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Identifer);
            b.Write(Length);
        }


        /// <summary>
        /// Body bytes after the length are not read even when Length exceeds 4.
        /// </summary>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Identifer = b.ReadByte();
            Length = b.ReadUInt16();
        }
    }
}
