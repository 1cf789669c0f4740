/*
 * Echo reply body with the same layout and the same payload length rule as the echo request. Here
 * the identifier and sequence number can only be set through the constructor or by unpacking.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV4DataEchoReply : FlLayerIcmpV4Data
    {
        #region Class Properties
        public UInt16 Identifier { get; private set; }
        public UInt16 SequenceNumber { get; private set; }
        public List<byte> Data { get; private set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV4DataEchoReply()
            : this(0, 0, new byte[] { }) { }

        public FlLayerIcmpV4DataEchoReply(UInt16 identifier, UInt16 sequenceNumber, byte[] data)
        {
            this.Type = FlIcmpV4Type.EchoReply;
            this.Code = 0;
            this.Data = new List<byte>();

            this.Identifier = identifier;
            this.SequenceNumber = sequenceNumber;
            this.Data.AddRange(data);
        }

        public FlLayerIcmpV4DataEchoReply(IEndianBinaryReader b, FlLayerIpv4 ipv4)
            : this()
        {
            this.Unpack(b, ipv4);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Identifier);
            b.Write(this.SequenceNumber);
            b.Write(this.Data.ToArray());
        }

        public override void Unpack(IEndianBinaryReader b, FlLayerIpv4 ipv4)
        {
            base.Unpack(b, ipv4);
            this.Identifier = b.ReadUInt16();
            this.SequenceNumber = b.ReadUInt16();
            // With TotalLength 60 and HeaderLength 6 this reads 60 - 24 - 8 = 28 payload bytes.
            // The 8 covers type, code, checksum, identifier and sequence number.
            int dataLength = ipv4.TotalLength - ipv4.Vhl.HeaderLength * 4 - 8; 
            this.Data.Clear();
            // ReadBytes takes this count directly, so the IPv4 lengths must describe this message
            // for the payload to line up.
            this.Data.AddRange(b.ReadBytes(dataLength));
        }
        #endregion
    }
}
