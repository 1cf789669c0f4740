using System;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP PAP response layer.
    /// </summary>
    public class FlLayerPppPapDataResponse : FlLayerPppPapData
    {
        /// <summary>
        /// MessageLength field contains the number of bytes in the Message field.
        /// </summary>
        public Byte MessageLength { get; set; }

        /// <summary>
        /// Message field is a textual message sent with the response.
        /// </summary>
        public string Message
        {
            // The message is decoded as UTF-8, so MessageLength counts bytes, not characters.
            get { return System.Text.Encoding.UTF8.GetString(message); }
            set { message = System.Text.Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// Starts empty, so a default response carries a zero-length message.
        /// </summary>
        byte[] message = new Byte[0];

        /// <summary>
        /// Create a default FlLayerPppPapDataResponse.
        /// </summary>
        public FlLayerPppPapDataResponse()
        {
        }

        /// <summary>
        /// Create a FlLayerPppPapDataResponse layer from the given binary reader.
        /// </summary>
        public FlLayerPppPapDataResponse(IEndianBinaryReader b)
            : this()
        {
            // Unpack reads the code, which keeps accept and reject distinct.
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            // The base Length is set first; MessageLength keeps only the low byte of lengths above
            // 255.
            base.FillDynamicFields();
            MessageLength = (byte)message.Length;
        }

        /// <summary>
        /// Pack the PPP PAP response into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // The stored MessageLength is written, which must match the byte count of message.
            b.Write(MessageLength);
            b.Write(message);
        }

        /// <summary>
        /// Unpack the PPP PAP response from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            MessageLength = b.ReadByte();
            // Reads the number of bytes given by the preceding length byte.
            message = b.ReadBytes(MessageLength);
        }

    }
}
//--CODE GENERATOR END--
