using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP LCP protocol field compression option.
    /// </summary>
    public class FlLayerPppLcpOptionProtocolFieldCompression : FlLayerPppLcpOption
    {

        /// <summary>
        /// Create a FlLayerPppLcpOptionProtocolFieldCompression layer from the given binary reader.
        /// </summary>
        public FlLayerPppLcpOptionProtocolFieldCompression(IEndianBinaryReader b)
            : this()
        {
            // Unpack overwrites the default Length and Type with the values read from the stream.
            Unpack(b);
        }

        /// <summary>
        /// Create a default FlLayerPppLcpOptionProtocolFieldCompression.
        /// </summary>
        public FlLayerPppLcpOptionProtocolFieldCompression()
        {
            // This option carries no data, so its size is only the type byte and the length byte,
            // 1 + 1 = 2.
            Length = 2;
            Type = FrameLib.PppLcpOptionType.ProtocolFieldCompression;
        }

        /// <summary>
        /// Pack the PPP LCP protocol field compression option.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
        }

        /// <summary>
        /// Unpack the PPP LCP protocol field compression option
        /// </summary>
        /// <param name="b">Binary reader to read from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
        }

    }
}
//--CODE GENERATOR END--
