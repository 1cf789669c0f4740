using System.Linq;
using Utilities;
using FrameLib;

namespace FrameLib
{
    /// <summary>
    /// Class representing the 802.1x Authentication header.
    /// </summary>
    public class FlFrameEapol : FlFrameBase
    {
        /// <summary>
        /// The EAPOL layer.
        /// </summary>
        public FlLayerEapol Eapol { get { return layer as FlLayerEapol; } set { layer = value; } }

        /// <summary>
        /// Constructs an EAPOL frame.
        /// </summary>
        public FlFrameEapol()
        {
            // A new frame starts with a default EAPOL layer.
            layer = new FlLayerEapol();
        }

        public FlFrameEapol(FlLayerEapol p)
        {
            // The given layer object is stored, not copied.
            layer = p;
        }

        /// <summary>
        /// Constructs an EAPOL frame from the provided stream.
        /// </summary>
        /// <param name="b">The stream to read the frame from.</param>
        public FlFrameEapol(IEndianBinaryReader b)
            :
            this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            // Eapol returns null when the layer is not an FlLayerEapol, and this and the other
            // delegating members then throw NullReferenceException.
            return Eapol.ToString();
        }

        public override void FillDynamicFields()
        {
            Eapol.FillDynamicFields();
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            // Only the EAPOL layer is written; this frame block holds no other layers.
            Eapol.Pack(b);
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            Eapol.Unpack(b);
        }
    }
}
