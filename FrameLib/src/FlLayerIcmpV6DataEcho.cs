/*
 * Shared body for echo request and echo reply: an identifier, a sequence number and a payload
 * follow the common header. Unpack sizes the payload from the IPv6 payload length.
 * CalculateChecksum packs the pseudo-header and this body into a buffer, then stores the sum in
 * Checksum as well as returning it. FillDynamicFields relies on that stored value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataEcho : FlLayerIcmpV6DataBase
    {
        #region Class Properties
        public UInt16 Identifier { get; set; }
        public UInt16 SequenceNumber { get; set; }

        public List<byte> MessageData { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV6DataEcho()
        {
            // Starts with a fixed 21-byte default payload, which Unpack replaces when the reader
            // constructors run.
            this.MessageData = new List<byte>(new byte[] { 0x54, 0x68, 0x69, 0x73, 0x20, 0x69, 0x73, 0x20, 0x61,
                                                           0x6E, 0x20, 0x49, 0x43, 0x4D, 0x50, 0x20, 0x50, 0x69, 
                                                           0x6E, 0x67, 0x2E });
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Identifier);
            b.Write(this.SequenceNumber);
            b.Write(this.MessageData.ToArray());
        }

        public void Unpack(IEndianBinaryReader b, FlLayerIpv6 ipv6)
        {
            base.Unpack(b);
            this.Identifier = b.ReadUInt16();
            this.SequenceNumber = b.ReadUInt16();
            // The payload is whatever follows the 8 bytes of header, identifier and sequence.
            int length = ipv6.Header.PayloadLength - 8;
            // For a PayloadLength of 64 this reads 56 bytes. MessageData is replaced, not appended
            // to.
            this.MessageData = new List<byte>(b.ReadBytes(length));
        }

        public override void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            this.CalculateChecksum(ipv6);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        public override UInt16 CalculateChecksum(FlLayerIpv6 ipv6)
        {
            FlIpv6Header header = ipv6.Header;
            UInt16 returnVal = 0;
            // Zeroing before Pack makes the summed bytes carry a zero checksum field. The old
            // value is not restored afterwards.
            Checksum = 0;
            // Calculate pseudo header
            MemoryStream ms = new MemoryStream();
            EndianBinaryWriter b = new EndianBinaryWriter(ms, Endianness.BigEndian);
            header.Source.Pack(b);
            header.Destination.Pack(b);
            b.Write(new byte[] { 0x00, 0x00 });
            b.Write(GetLayerLength());
            b.Write(new byte[] { 0x00, 0x00, 0x00 });
            b.Write((byte)(FlNextHeader.IcmpV6));
            this.Pack(b);
            returnVal = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());
            Checksum = returnVal;
            return returnVal;
        }

        protected override UInt16 GetLayerLength()
        {
            // 4 header bytes, 4 for identifier and sequence number, plus the payload: the 21
            // default bytes give 29.
            return (UInt16)(this.baseLength + 4 + this.MessageData.Count);
        }
        #endregion
    }
}
