using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The SNAP layer.
    /// </summary>
    public class FlLayerSnap : FlLayer
    {
        /// <summary>
        /// Oui field is the IEEE Organizationally Unique Identifier within the frame.
        /// </summary>
        public Oui Oui { get; set; }
        /// <summary>
        /// Type field is an Ethernet protocol type.
        /// </summary>
        public EthTypes Type { get; set; }

        /// <summary>
        /// Create a default SNAP layer.
        /// </summary>
        public FlLayerSnap()
        {
        }

        /// <summary>
        /// Create a SNAP layer from the given binary reader.
        /// </summary>
        public FlLayerSnap(IEndianBinaryReader b)
            : this()
        {
            // Unpack replaces Oui, so nothing needs to be set here first.
            Unpack(b);
        }

        /// <summary>
        /// Pack the SNAP layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Oui is not set by the default constructor, so it must be assigned before packing.
            Oui.Pack(b);
            // The protocol type follows the OUI as a two-byte value.
            b.Write((UInt16)Type);
        }

        /// <summary>
        /// Unpack the SNAP layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // A new Oui is built from the stream so that no prior instance is needed.
            Oui = new Oui(b);
            Type = (EthTypes)b.ReadUInt16();
        }

    }
}
//--CODE GENERATOR END--
