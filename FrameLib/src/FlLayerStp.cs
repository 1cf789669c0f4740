using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The STP layer.
    /// </summary>
    public class FlLayerStp : FlLayer
    {
        /// <summary>
        /// ProtocolIdentifier field is the protocol identifier value.
        /// </summary>
        public StpProtocol ProtocolIdentifier { get; set; }
        /// <summary>
        /// Version field is the protocol version.
        /// </summary>
        public StpVersion Version { get; set; }
        /// <summary>
        /// StpBpdu field is a single STP or RSTP BPDU.
        /// </summary>
        public StpBpduBase StpBpdu { get; set; }

        /// <summary>
        /// Create a default STP layer.
        /// </summary>
        public FlLayerStp()
        {
        }

        /// <summary>
        /// Create a STP layer from the given binary reader.
        /// </summary>
        public FlLayerStp(IEndianBinaryReader b)
            : this()
        {
            // Fills the identifier, the version and the BPDU chosen by its type byte.
            Unpack(b);
        }

        /// <summary>
        /// Pack the STP layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // The two-byte protocol identifier comes first, then the one-byte version, then the
            // BPDU.
            b.Write((UInt16)ProtocolIdentifier);
            b.Write((Byte)Version);

            // StpBpdu has no default, so it must be set before packing.
            StpBpdu.Pack(b);
        }

        /// <summary>
        /// Unpack the STP layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            ProtocolIdentifier = (StpProtocol)b.ReadUInt16();
            Version = (StpVersion)b.ReadByte();
            // The BPDU subclass is chosen from the type byte that follows the version.
            StpBpdu = StpBpduBase.StaticUnpack(b);
        }

    }
}
//--CODE GENERATOR END--
