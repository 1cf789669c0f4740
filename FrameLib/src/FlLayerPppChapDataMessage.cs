/*
 * CHAP body for Success and Failure packets: message bytes that fill the rest of the packet,
 * exposed as UTF-8 text. Unpack takes everything left in the length-bounded reader, so the message
 * carries no terminator or length of its own.
 */
using System.Text;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppChapDataMessage : FlLayerPppChapData
    {
        private byte[] message = new byte[0];
        public string Message
        {
            get { return Encoding.UTF8.GetString(message); }
            set { message = Encoding.UTF8.GetBytes(value); }
        }

        public FlLayerPppChapDataMessage()
            : base()
        {
        }

        public FlLayerPppChapDataMessage(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(message);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            message = b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position));
        }
    }
}
