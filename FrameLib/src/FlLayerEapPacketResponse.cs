using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAP Response, laid out the same as Request: Length is 4 plus the size of TypeValues.
    /// </summary>
    public class FlLayerEapPacketResponse : FlLayerEapPacket
    {
        /// <summary>
        /// The Identifier field is one octet and aids in matching responses with
        /// requests.  The Identifier field MUST be changed on each Request packet.
        /// </summary>
        public byte Identifer { get; set; }


        /// <summary>
        /// The Length field is two (2) octet and indicates the length of the EAP
        /// packet including the Code, Identifier, Length, Type, and Type-Data
        /// fields.  Octets outside the range of the Length field should be
        /// treated as Data Link Layer padding and should be ignored on receipt.
        /// </summary>
        public ushort Length { get; set; }


        /// <summary>
        /// The Type field is one octet. This field indicates the type of Request.
        /// </summary>
        public byte[] TypeValues { get; set; }


        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerEapPacketResponse()
        {
            Code = FlEapPacketCode.Response;
            TypeValues = new byte[0];
        }

        /// <summary>
        /// Constructor by itself
        /// </summary>
        /// <param name="identifer">One octet.</param>
        /// <param name="typeValues">List of toples containing the type
        /// and value of packets to send.</param>
        public FlLayerEapPacketResponse(byte identifer, params FlLayerEapTypeValue[] typeValues)
            : this()
        {
            Identifer = identifer;
            // Header is 4 bytes; each entry adds 1 type byte plus its value length.
            Length = 4;

            foreach (FlLayerEapTypeValue typeValue in typeValues)
            {
                TypeValues = TypeValues.AddRange(new byte[] { (byte)typeValue.Type });
                TypeValues = TypeValues.AddRange(typeValue.TypeValue);
            }
            Length += (ushort)TypeValues.Length;
        }

        /// <summary>
        /// Constructor from a EndianBinaryReader
        /// </summary>
        /// <param name="b">EndianBinaryReader to unpack from.</param>
        public FlLayerEapPacketResponse(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        internal override void FillDynamicFields()
        {
            Length = (ushort)(4 + TypeValues.Length);
        }


        /// <summary>
        /// Writes the stored Length. Refresh it with FillDynamicFields after changing TypeValues.
        /// </summary>
        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(Identifer);
            b.Write(Length);
            b.Write(TypeValues);
        }


        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Identifer = b.ReadByte();
            Length = b.ReadUInt16();

            // A Length of 4 or less leaves TypeValues empty.
            if ((Length - 4) > 0)
            {
                TypeValues = b.ReadBytes(Length - 4);
            }
        }
    }
}
