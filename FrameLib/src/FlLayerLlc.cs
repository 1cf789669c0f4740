/*
 * Models an LLC header as a destination and a source service access point, one byte each, followed
 * by a control field whose format Unpack picks from the stream. The default constructor leaves
 * ControlField null, so it must be assigned before Pack.
 */
namespace FrameLib
{
    using Utilities;

    public class FlLayerLlc : FlLayer
    {
        public LlcServiceAccessPoint Dest { get; set; }

        public LlcServiceAccessPoint Source { get; set; }

        public LlcControlFieldBase ControlField { get; set; }

        public FlLayerLlc()
        {
        }

        public FlLayerLlc(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)this.Dest);
            b.Write((byte)this.Source);
            this.ControlField.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Dest = (LlcServiceAccessPoint)b.ReadByte();
            this.Source = (LlcServiceAccessPoint)b.ReadByte();
            // StaticUnpack peeks at the control byte to choose the I, S or U format, then reads
            // the field.
            this.ControlField = LlcControlFieldBase.StaticUnpack(b);
        }
    }
}
