using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAPOL-Key body: a 2-byte length, then a key descriptor. Length counts the descriptor bytes,
    /// type byte included; the default RC4 descriptor gives 92.
    /// </summary>
    public class FlLayerEapolDataKey : FlLayerEapolData
    {
        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public ushort Length { get; set; }

        public FlLayerEapolKeyDescriptor KeyDescriptor { get; set; }


        public FlLayerEapolDataKey()
        {
            Version = 2;
            Type = FlEapolPacketType.EapolKey;
            KeyDescriptor = new FlLayerEapolKeyDescriptorRC4();
            // Taken once here. If the descriptor changes, FillDynamicFields must run before
            // packing to keep it in step.
            Length = KeyDescriptor.GetLength();
        }

        public FlLayerEapolDataKey(FlLayerEapolKeyDescriptor keyDescriptor)
        {
            Version = 2;
            Type = FlEapolPacketType.EapolKey;
            KeyDescriptor = keyDescriptor;
            Length = KeyDescriptor.GetLength();
        }

        public FlLayerEapolDataKey(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }


        internal override void FillDynamicFields()
        {
            // Does not call the descriptor's own FillDynamicFields, so a stale RC4 KeyLength is
            // not refreshed here.
            Length = KeyDescriptor.GetLength();
        }


        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Length);
            KeyDescriptor.Pack(b);
        }


        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Length = b.ReadUInt16();
            // The stored Length is not used to bound the descriptor; the descriptor consumes what
            // its own fields say.
            KeyDescriptor = FlLayerEapolKeyDescriptor.StaticUnpack(b);
        }
    }
}
