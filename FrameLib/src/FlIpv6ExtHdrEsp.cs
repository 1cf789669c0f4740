/*
 * Models an IPv6 ESP header in a restricted form: FillDynamicFields derives nothing and only
 * checks that payload and authentication data are empty and that padding is exactly six bytes.
 * Pack writes SPI, sequence number, payload, padding, pad length, next type and authentication
 * data in that order. Unpack reads the same order on the assumption that payload and
 * authentication data are empty.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlIpv6ExtHdrEsp : FlIpv6ExtHdr
    {
        #region Attributes
        public uint SecurityParameterIndex { get; set; }
        public uint SequenceNumber { get; set; }
        public List<byte> PayloadData { get; set; }
        public List<byte> AuthenticationData { get; set; }
        
        public List<byte> Padding { get; set; }
        public byte PadLength { get; set; }
        #endregion

        #region Constructors
        public FlIpv6ExtHdrEsp() : base()
        {
            // Six zero bytes by default, so a new header passes the padding check.
            Padding = new List<byte>(new byte[6]);
            PayloadData = new List<byte>();
            NextType = IpProtocol.Ipv6SecurityHeader;
            AuthenticationData = new List<byte>();
        }

        public FlIpv6ExtHdrEsp(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        #region Methods

        public override void FillDynamicFields()
        {
            if (AuthenticationData.Count > 0)
                throw new InvalidOperationException("Authentication data not supported");
            if (PayloadData.Count > 0)
                throw new InvalidOperationException("Payload data not supported");
            // Pack does not check anything, so without this call any list sizes are written as
            // they are.
            if (Padding.Count != 6)
                throw new InvalidOperationException("Padding length must be 6");
            
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(SecurityParameterIndex);
            b.Write(SequenceNumber);
            b.Write(PayloadData.ToArray());
            b.Write(Padding.ToArray());
            b.Write(PadLength);
            b.Write((byte)NextType);
            b.Write(AuthenticationData.ToArray());
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // All three lists are cleared, and payload and authentication data stay empty because
            // nothing is read into them.
            AuthenticationData.Clear();
            Padding.Clear();
            PayloadData.Clear();

            SecurityParameterIndex = b.ReadUInt32();
            SequenceNumber = b.ReadUInt32();
            // Exactly six bytes are read whatever PadLength holds; PadLength is read afterwards
            // and does not affect this count.
            Padding.AddRange(b.ReadBytes(6));
            PadLength = b.ReadByte();
            NextType = (IpProtocol)b.ReadByte();
        }
        #endregion
    }
}
