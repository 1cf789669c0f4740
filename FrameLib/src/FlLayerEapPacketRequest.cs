using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// EAP Request. Length covers the 4 header bytes plus TypeValues, the concatenated type byte
    /// and value of each entry.
    /// </summary>
    public class FlLayerEapPacketRequest : FlLayerEapPacket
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
        public FlLayerEapPacketRequest()
        {
            Code = FlEapPacketCode.Request;
            TypeValues = new byte[0];
        }

        /// <summary>
        /// Constructor by itself
        /// </summary>
        /// <param name="identifer">One octet.</param>
        /// <param name="typeValues">List of toples containing the type
        /// and value of packets to send.</param>
        public FlLayerEapPacketRequest(byte identifer, params FlLayerEapTypeValue[] typeValues)
            : this()
        {
            Identifer = identifer;
            // Start at 4 for code, identifier and length. For example, one entry with type 1 and a
            // 5-byte value gives a TypeValues of 6 bytes and a Length of 10.
            Length = 4;

            foreach (FlLayerEapTypeValue typeValue in typeValues)
            {
                // AddRange is a helper from Utilities; only its result, reassigned to TypeValues,
                // is used here.
                TypeValues = TypeValues.AddRange(new byte[] { (byte)typeValue.Type });
                TypeValues = TypeValues.AddRange(typeValue.TypeValue);
            }
            Length += (ushort)TypeValues.Length;
        }

        /// <summary>
        /// Constructor from a EndianBinaryReader
        /// </summary>
        /// <param name="b">EndianBinaryReader to unpack from.</param>
        public FlLayerEapPacketRequest(IEndianBinaryReader b)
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
        /// Length is written as stored. Run FillDynamicFields after editing TypeValues, or the
        /// length on the wire will disagree with the bytes.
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

            // With Length of 4 or less, TypeValues keeps the empty array from the constructor.
            if ((Length - 4) > 0)
            {
                TypeValues = b.ReadBytes(Length - 4);
            }
        }
    }
}
