using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAPOL Encapsulated-ASF-Alert. Only the length field is written or read here, so any alert
    /// payload after it is neither packed nor consumed.
    /// </summary>
    public class FlLayerEapolDataEncapsulatedAsfAlert : FlLayerEapolData
    {
        /// <summary>
        ///The value is the length of the entire payload after the Length. 
        ///If the value is greater than 8, it designates that the Packet 
        ///Body field is present.
        /// </summary>
        public ushort Length { get; private set; }


        public FlLayerEapolDataEncapsulatedAsfAlert()
        {
            Version = 2;
            Type = FlEapolPacketType.EapolEncaspulatedAsfAlert;
            Length = 0;
        }

        public FlLayerEapolDataEncapsulatedAsfAlert(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Length is left as given; nothing is recomputed.
        /// </summary>
        internal override void FillDynamicFields()
        {
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Length);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Length = b.ReadUInt16();
        }
    }
}
