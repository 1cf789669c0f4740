/*
 * Base of EAP packet bodies, whose first byte is the packet code. Pack and Unpack handle that byte
 * and pass the rest to the subclass through InnerPack and InnerUnpack. StaticUnpack picks the
 * subclass from the code, and GetLength measures a packet by packing it.
 */
using System.IO;
using System.Linq;

using Utilities;

namespace FrameLib
{
    [TypeDisplayInfoAbstract("Eap Packet Data",
        typeof(FlLayerEapPacketSuccess),
        typeof(FlLayerEapPacketFailure),
        typeof(FlLayerEapPacketRequest),
        typeof(FlLayerEapPacketResponse))]
    public abstract class FlLayerEapPacket
    {
        /// <summary>
        /// The type of packet
        /// </summary>
        public FlEapPacketCode Code { get; set; }


        public static FlLayerEapPacket StaticUnpack(IEndianBinaryReader b)
        {
            FlEapPacketCode type = (FlEapPacketCode)b.ReadByte();
            // Step back over the code byte so the subclass constructor's Unpack reads it again and
            // later fields stay aligned.
            b.BaseStream.Position -= 1;
            switch (type)
            {
                case FlEapPacketCode.Request:
                    return new FlLayerEapPacketRequest(b);
                case FlEapPacketCode.Response:
                    return new FlLayerEapPacketResponse(b);
                case FlEapPacketCode.Success:
                    return new FlLayerEapPacketSuccess(b);
                case FlEapPacketCode.Fail:
                    return new FlLayerEapPacketFailure(b);
                // An unrecognised code is parsed as a Request.
                default:
                    return new FlLayerEapPacketRequest(b);
            }
        }
        /// <summary>
        /// Returns the length of the packet
        /// </summary>
        public ushort GetLength()
        {
            // The length comes from packing into a scratch big-endian stream and counting the
            // bytes, so it follows the current field values. The ushort cast drops the high bits
            // of any count above 65535.
            MemoryStream stream = new MemoryStream();
            IEndianBinaryWriter b = new EndianBinaryWriter(stream, Endianness.BigEndian);
            Pack(b);
            return (ushort)stream.ToArray().Length;
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Code);
            InnerPack(b);
        }


        public void Unpack(IEndianBinaryReader b)
        {
            Code = (FlEapPacketCode)b.ReadByte();
            InnerUnpack(b);
        }


        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        internal virtual void FillDynamicFields()
        {
        }
    }
}
