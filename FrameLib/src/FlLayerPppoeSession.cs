using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// PPPoE session header followed by the 16-bit PPP protocol field, which is packed here as part
    /// of this layer.
    /// </summary>
    public class FlLayerPppoeSession :  FlLayer
    {
        public FlPppoeVat Vat { get; set; }
        public FlPppoeCode Code { get; set; }
        public ushort SessionId {get; set;}

        /// <summary>
        /// Normally set by FillDynamicFields from the length of the protocol field and the payload.
        /// </summary>
        public ushort Length { get; set; }
        public FlPppProtocol Protocol { get; set; }

        public FlLayerPppoeSession()
        {
            Code = FlPppoeCode.Session;
            Vat = new FlPppoeVat();
        }

        public FlLayerPppoeSession(IEndianBinaryReader b)
            :this()
        {
            Unpack(b);
        }

        #region Overrides

        public override void Pack(IEndianBinaryWriter b)
        {
            Vat.Pack(b);
            b.Write((byte)Code);
            b.Write(SessionId);
            b.Write(Length);
            b.Write((ushort)Protocol);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            Vat.Unpack(b);
            Code = ( FlPppoeCode)b.ReadByte();
            SessionId = b.ReadUInt16();
            Length = b.ReadUInt16();

            Protocol = (FlPppProtocol)b.ReadUInt16();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Length covers the protocol field plus the payload. For example a 10-byte payload gives 2
        /// + 10 = 12.
        /// </summary>
        public void FillDynamicFields(params FlLayer[] payload)
        {
            Length = sizeof(ushort); //Start with the size of our Protocol Field

            //gotta know the length of the payload
            foreach (FlLayer layer in payload)
            {
                // The result wraps without any error if the payloads add up to more than 65535
                // bytes.
                Length += (ushort)layer.GetLength();
            }
        }

        #endregion
    }
}
