using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP NCP layer.
    /// </summary>
    public class FlLayerPppNcp : FlLayer
    {
        /// <summary>
        /// Code field identifies the type of NCP packet.
        /// </summary>
        public PppNcpCode Code { get; set; }
        /// <summary>
        /// Identifier field is used to match request and replies.
        /// </summary>
        public Byte Identifier { get; set; }
        /// <summary>
        /// Length field indicates the total length of this layer.
        /// </summary>
        public UInt16 Length { get; set; }
        /// <summary>
        /// Options field is a list of NCP options included with this layer.
        /// </summary>
        public List<FlLayerPppNcpOption> Options { get; private set; }

        /// <summary>
        /// Create a default PPP NCP layer.
        /// </summary>
        public FlLayerPppNcp()
        {
            // Options is created once here and has no public setter, so Unpack appends to the
            // existing list rather than replacing it.
            Options = new List<FlLayerPppNcpOption>();
        }

        /// <summary>
        /// Pack the PPP NCP layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Header order on the wire is code, identifier, then a two-byte length; the options
            // follow directly after.
            b.Write((Byte)Code);
            b.Write(Identifier);
            // Length is written as stored, so FillDynamicFields must run first for it to match the
            // options.
            b.Write(Length);
            foreach (var i in Options)
            {
                i.Pack(b);
            }
        }

        /// <summary>
        /// Unpack the PPP NCP layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Unpack appends to Options without clearing it, so unpacking twice into one instance
            // keeps the earlier options.
            Code = (PppNcpCode)b.ReadByte();
            Identifier = b.ReadByte();
            Length = b.ReadUInt16();
            // Length counts the four header bytes, so Length - 4 is the options area; for example,
            // Length 10 leaves 6 bytes, one IP address option.
            MemoryStream stream = new MemoryStream(b.ReadBytes(Length - 4));
            EndianBinaryReader r = new EndianBinaryReader(stream, Utilities.Endianness.BigEndian);
            // Options are parsed from a private copy of that area, so a malformed option cannot
            // read past this layer's end.
            while (r.BaseStream.Position != r.BaseStream.Length)
            {
                Options.Add(FlLayerPppNcpOption.StaticUnpack(r));
            }
        }

        internal  void FillDynamicFields()
        {
            // Length is taken from the helper's computed size of this layer, which covers the
            // header and all options.
            Length = (UInt16)GetLength();
            foreach (var i in Options)
            {
                // Each option also refreshes its own Length byte. This happens after this layer's
                // Length has already been computed.
                i.FillDynamicFields();
            }
        }
    }
}
//--CODE GENERATOR END--
