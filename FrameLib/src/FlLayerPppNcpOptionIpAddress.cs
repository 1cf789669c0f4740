using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP NCP IP address option layer.
    /// </summary>
    public class FlLayerPppNcpOptionIpAddress : FlLayerPppNcpOption
    {
        /// <summary>
        /// IpAddress field is the endpoint's preferred IP address.
        /// </summary>
        public IpAddress IpAddress { get; set; }

        /// <summary>
        /// Create a FlLayerPppNcpOptionIpAddress layer from the given binary reader.
        /// </summary>
        public FlLayerPppNcpOptionIpAddress(IEndianBinaryReader b)
            : this()
        {
            // Unpack reads the type byte from the stream, so the one chosen by StaticUnpack is
            // kept.
            Unpack(b);
        }

        /// <summary>
        /// Create a default FlLayerPppNcpOptionIpAddress.
        /// </summary>
        public FlLayerPppNcpOptionIpAddress()
        {
            // Size is 1 + 1 + 4 = 6 bytes: type, length and an IPv4 address.
            Length = 6;
            // The address object is created here because InnerUnpack fills it in place rather than
            // replacing it.
            IpAddress = new IpAddress();
        }

        /// <summary>
        /// Pack the PPP NCP IP address option into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Writes the address, whose bytes follow the type and length bytes.
            IpAddress.Pack(b);
        }

        /// <summary>
        /// Unpack the PPP NCP IP address option from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            // Fills the existing address object, so the instance created in the constructor must
            // already be present.
            IpAddress.Unpack(b);
        }

    }
}
//--CODE GENERATOR END--
