using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an individual multicast address record.
    /// </summary>
    public class FlMldV2Record : IEndianPackable
    {
        /// <summary>
        /// The type of the record.
        /// </summary>
        public FlMldV2RecordType RecordType { get; set; }

        /// <summary>
        /// The length of the variable aux data, in 32-bit multiples.
        /// </summary>
        public Byte AuxDataLength { get; set; }

        /// <summary>
        /// The number of sources in the record.
        /// </summary>
        public UInt16 SourceCount { get; set; }

        /// <summary>
        /// The multicast address of the record.
        /// </summary>
        public Ipv6Address Group { get; set; }

        /// <summary>
        /// A list of each source address.
        /// </summary>
        public List<Ipv6Address> Sources { get; set; }

        /// <summary>
        /// Variable aux data. Must be a multiple of 4 bytes.
        /// </summary>
        public List<Byte> AuxData { get; set; }

        public FlMldV2Record()
            :
            this(FlMldV2RecordType.IsExclude, new Ipv6Address(), new Ipv6Address[0], new Byte[0])
        {
        }

        public FlMldV2Record(FlMldV2RecordType type, Ipv6Address grp, Ipv6Address[] sources, Byte[] auxData)
        {
            this.RecordType = type;
            this.Group = grp;

            // Make sure it's a multiple of 4 bytes
            if (auxData.Length % 4 != 0)
            {
                throw new ApplicationException("Aux data length must be a multiple of 4");
            }
            // Stored in 32-bit words, e.g. 8 bytes gives 2. More than 1020 bytes wraps the byte.
            this.AuxDataLength = (byte)(auxData.Length / 4);
            this.AuxData = new List<byte>(auxData);

            // As with IGMPv3 records, SourceCount must be kept in step by hand if Sources changes.
            this.SourceCount = (ushort)sources.Length;
            this.Sources = new List<Ipv6Address>(sources);
        }

        /// <summary>
        /// Builds a MLDv2 record from the provided stream.
        /// </summary>
        /// <param name="b">The stream to unpack the record from.</param>
        public FlMldV2Record(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        /// <summary>
        /// Writes a MLDv2 record to the provided stream.
        /// </summary>
        /// <param name="b">The EndianBinaryWriter stream to write to.</param>
        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((Byte)RecordType);
            b.Write(AuxDataLength);
            b.Write(SourceCount);
            Group.Pack(b);
            foreach (Ipv6Address address in Sources)
                address.Pack(b);
            b.Write(AuxData.ToArray());
        }

        /// <summary>
        /// Reads a MLDv2 record from the provided stream.
        /// </summary>
        /// <param name="b">The EndianBinaryReader to read from.</param>
        public void Unpack(IEndianBinaryReader b)
        {
            Sources.Clear();
            RecordType = (FlMldV2RecordType)b.ReadByte();
            AuxDataLength = b.ReadByte();
            SourceCount = b.ReadUInt16();
            Group.Unpack(b);
            for (int i = 0; i < SourceCount; ++i)
            {
                Sources.Add(new Ipv6Address(b));
            }
            AuxData.Clear();
            // Reads AuxDataLength * 4 bytes, the same word unit the constructor uses. IGMPv3
            // records count in bytes instead.
            AuxData.AddRange(b.ReadBytes(AuxDataLength * 4));
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }
    }
}
