/*
 * Echo request body: an identifier, a sequence number and a variable payload follow the common
 * header. ICMP itself carries no payload length, so Unpack derives it from the IPv4 lengths.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV4DataEcho : FlLayerIcmpV4Data
    {
        #region Class Properties
        public UInt16 Identifier { get; set; }
        public UInt16 SequenceNumber { get; set; }
        public List<byte> Data { get; private set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV4DataEcho()
            : this(0, 0, new byte[] { }) { }

        public FlLayerIcmpV4DataEcho(UInt16 identifier, UInt16 sequenceNumber, byte[] data)
        {
            this.Type = FlIcmpV4Type.Echo;
            this.Code = 0;
            this.Data = new List<byte>();

            this.Identifier = identifier;
            this.SequenceNumber = sequenceNumber;
            this.Data.AddRange(data);
        }

        public FlLayerIcmpV4DataEcho(IEndianBinaryReader b, FlLayerIpv4 ipv4)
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
            // The payload is what remains after the IPv4 header (HeaderLength is counted in 4-byte
            // words) and the 8 ICMP bytes. For TotalLength 84 and HeaderLength 5 that is 84 - 20 -
            // 8 = 56.
            int dataLength = ipv4.TotalLength - ipv4.Vhl.HeaderLength * 4 - 8;
            // Clearing first stops a reused object from appending to its old payload.
            this.Data.Clear();
            this.Data.AddRange(b.ReadBytes(dataLength));
        }
        #endregion
    }
}
