/*
 * Wraps one EAPOL body as a frame layer. Pack and Unpack hand off to that body, and Unpack lets
 * StaticUnpack choose the body type from the stream. The default body is an EAPOL-Start.
 */
using Utilities;

namespace FrameLib
{
    public class FlLayerEapol : FlLayer
    {
        /// <summary>
        /// Poperty containing the packet
        /// type and the packet itself.
        /// </summary>
        public FlLayerEapolData PacketData { get; set; }


        public FlLayerEapol()
        {
            PacketData = new FlLayerEapolDataStart();
        }

        public FlLayerEapol(FlLayerEapolData data)
        {
            PacketData = data;
        }

        /// <summary>
        /// PacketData has no value until Unpack assigns it.
        /// </summary>
        public FlLayerEapol(IEndianBinaryReader b)
        {
            Unpack(b);
        }


        public override void Pack(IEndianBinaryWriter b)
        {
            PacketData.Pack(b);
        }


        public override void Unpack(IEndianBinaryReader b)
        {
            PacketData = FlLayerEapolData.StaticUnpack(b);
        }


        internal void FillDynamicFields()
        {
            PacketData.FillDynamicFields();
        }
    }
}
