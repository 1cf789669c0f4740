using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP LCP address and control field compression option.
    /// </summary>
    public class FlLayerPppLcpOptionAddressAndControlFieldCompression : FlLayerPppLcpOption
    {

        /// <summary>
        /// Create a FlLayerPppLcpOptionAddressAndControlFieldCompression layer from the given binary reader.
        /// </summary>
        public FlLayerPppLcpOptionAddressAndControlFieldCompression(IEndianBinaryReader b)
            : this()
        {
            // Unpack overwrites the default Length and Type with the values read from the stream.
            Unpack(b);
        }

        /// <summary>
        /// Create a default FlLayerPppLcpOptionAddressAndControlFieldCompression.
        /// </summary>
        public FlLayerPppLcpOptionAddressAndControlFieldCompression()
        {
            // This option has no payload, so Length covers only the type and length bytes, 1 + 1 =
            // 2.
            Length = 2;
            Type = FrameLib.PppLcpOptionType.AddressAndControlFieldCompression;
        }

        /// <summary>
        /// Pack the PPP LCP address and control field compression option.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
        }

        /// <summary>
        /// Unpack the PPP LCP address and control field compression option
        /// </summary>
        /// <param name="b">Binary reader to read from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
        }

    }
}
//--CODE GENERATOR END--
