using System;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP PAP request layer.
    /// </summary>
    public class FlLayerPppPapDataRequest : FlLayerPppPapData
    {
        /// <summary>
        /// PeerIdLength field contains the number of bytes in the PeerId field.
        /// </summary>
        public Byte PeerIdLength { get; set; }
        /// <summary>
        /// PasswordLength field contains the number of bytes in the Password field.
        /// </summary>
        public Byte PasswordLength { get; set; }

        /// <summary>
        /// PeerId field is a string identifying the peer attempting to authenticate.
        /// </summary>
        public string PeerId
        {
            // Property text is UTF-8, so the byte count that goes on the wire can be larger than
            // the number of characters.
            get { return System.Text.Encoding.UTF8.GetString(peerId); }
            // A null value is not handled here.
            set { peerId = System.Text.Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// Password field is a string giving the password string.
        /// </summary>
        public string Password
        {
            // The password is held as UTF-8 bytes; PasswordLength counts bytes, not characters.
            get { return System.Text.Encoding.UTF8.GetString(password); }
            set { password = System.Text.Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// Both fields start empty, so a default request packs zero-length strings.
        /// </summary>
        byte[] peerId = new Byte[0];
        byte[] password = new Byte[0];

        /// <summary>
        /// Create a default FlLayerPppPapDataRequest.
        /// </summary>
        public FlLayerPppPapDataRequest()
        {
        }

        /// <summary>
        /// Create a FlLayerPppPapDataRequest layer from the given binary reader.
        /// </summary>
        public FlLayerPppPapDataRequest(IEndianBinaryReader b)
            : this()
        {
            // Unpack is the base method; it reads the header and then the body through
            // InnerUnpack.
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            // The base Length is computed first, and then the per-string byte counts are
            // refreshed.
            base.FillDynamicFields();
            // The cast keeps only the low byte when a string is longer than 255 bytes.
            PasswordLength = (byte)password.Length;
            PeerIdLength = (byte)peerId.Length;
        }

        /// <summary>
        /// Pack the PPP PAP request into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Each string is written as a length byte followed by its bytes; the stored length
            // must match the array.
            b.Write(PeerIdLength);
            b.Write(peerId);
            b.Write(PasswordLength);
            b.Write(password);
        }

        /// <summary>
        /// Unpack the PPP PAP request from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            PeerIdLength = b.ReadByte();
            // PeerIdLength tells how many of the following bytes form the peer id.
            peerId = b.ReadBytes(PeerIdLength);
            PasswordLength = b.ReadByte();
            password = b.ReadBytes(PasswordLength);
        }

    }
}
//--CODE GENERATOR END--
