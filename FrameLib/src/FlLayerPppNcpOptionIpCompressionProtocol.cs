using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP NCP IP compression protocol option layer.
    /// </summary>
    public class FlLayerPppNcpOptionIpCompressionProtocol : FlLayerPppNcpOption
    {
        /// <summary>
        /// IpCompressionProtocol field is used to indicate the used compression protocol.
        /// </summary>
        public UInt16 IpCompressionProtocol { get; set; }
        /// <summary>
        /// Data field is additional compression protocol parameters.
        /// </summary>
        public List<Byte> Data { get; private set; }

        /// <summary>
        /// Create a FlLayerPppNcpOptionIpCompressionProtocol layer from the given binary reader.
        /// </summary>
        public FlLayerPppNcpOptionIpCompressionProtocol(IEndianBinaryReader b)
            : this()
        {
            // Unpack overwrites the default Length with the one read, and Data is then filled from
            // it.
            Unpack(b);
        }

        /// <summary>
        /// Create a default FlLayerPppNcpOptionIpCompressionProtocol.
        /// </summary>
        public FlLayerPppNcpOptionIpCompressionProtocol()
        {
            // Minimum size is 1 + 1 + 2 = 4 bytes: type, length and the protocol value, with no
            // extra data.
            Length = 4;
            Data = new List<Byte>();
        }

        /// <summary>
        /// Pack the PPP NCP IP compression protocol option into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(IpCompressionProtocol);
            // Writes the extra parameter bytes right after the protocol value; their count must
            // equal Length - 4.
            b.Write(Data.ToArray());
        }

        /// <summary>
        /// Unpack the PPP NCP IP compression protocol option from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            IpCompressionProtocol = b.ReadUInt16();
            // Data is cleared first so that a repeated unpack does not append to stale bytes.
            Data.Clear();
            // Length covers the type, length and protocol bytes, so Length - 4 is the size of the
            // extra data; for example, Length 6 gives 2 bytes.
            Data.AddRange(b.ReadBytes(Length - 4));
        }

    }
}
//--CODE GENERATOR END--
